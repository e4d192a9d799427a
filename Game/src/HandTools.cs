using UnityEngine;
using System.Collections;


using System.Collections.Generic;

/// <summary>
/// Drives a held tool's view-model motion with five springs. Position and rotation springs act on a
/// generated "&lt;name&gt;Transform" group, the pivot spring and an additive position spring act on
/// this transform, and an additive rotation spring acts on the group.
/// </summary>
public class HandTools : MonoBehaviour
{
	#region Rendering properties
	public float RenderingZoomDamping = 0.5f;
	public float RenderingFieldOfView = 60.0f;
	public Vector2 RenderingClippingPlanes = new Vector2(0.01f, 10.0f);
	#endregion
	
	#region Position properties
	public Vector3 PositionOffset = new Vector3(0.15f, -0.15f, -0.15f);
	public float PositionSpringStiffness = 0.01f; // How much force should be applied to move the weapon to its starting point? (restoring force)
	public float PositionSpringDamping = 0.25f; // How fast does the shake come to rest?
	public float PositionKneeling = 0.1f; // How much does the weapon recoil down when impacting the ground after a fall?
	public float PositionFallRetract = 1.0f; // How much does the weapon recoil up when falling?
	
	public float PositionPivotSpringStiffness = 0.01f; // How much force should be applied to move the weapon's pivot to its starting point? (restoring force)
	public float PositionPivotSpringDamping = 0.25f; // How fast does the shake come to rest?
	
	public float PositionSpring2Stiffness = 0.95f;
	public float PositionSpring2Damping = 0.25f;

	public Vector3 PositionWalkSlide = new Vector3(0.5f, 0.75f, 0.5f); // How much does the weapon slide when strafing?
	public Vector3 PositionPivot = Vector3.zero; // The point in space to recoil and bob around

	private vp_Spring m_PositionSpring;
	private vp_Spring m_PositionSpring2;
	private vp_Spring m_PositionPivotSpring;
	private GameObject m_WeaponCamera;
	private GameObject m_WeaponGroup;
	
	public GameObject WeaponCamera
	{
		get { return m_WeaponCamera;}
	}
	private GameObject m_Pivot;
	#endregion
	
	#region Rotation properties
	public Vector3 RotationOffset = Vector3.zero;
	public float RotationSpringStiffness = 0.01f; // How much force should be applied to rotate the weapon to its starting angle? (restoring force)
	public float RotationSpringDamping = 0.25f; // How fast does the rotational shake come to rest?
	
	public float RotationSpring2Stiffness = 0.95f; // How much force should be applied to rotate the weapon to its starting angle? (restoring force)
	public float RotationSpring2Damping = 0.25f; // How fast does the rotational shake come to rest?
		
	public Vector3 RotationLookSway= new Vector3(0.7f, 1, 0.0f); // How much do we sway when looking left and right? (X is ignored)
	public Vector3 RotationStrafeSway= new Vector3(0.3f, 1, 1.5f); // How much do we sway when strafing left and right?
	public Vector3 RotationFallSway = new Vector3(1, -0.5f, -3f); // How much weapon rotation sway should occur when we're falling? X is ignored.
	public float RotationSlopeSway = 0.5f; // How much does slope movement weigh in?
	
	private vp_Spring m_RotationSpring;
	private vp_Spring m_RotationSpring2;
	#endregion
	
	#region Shake properties
	public float ShakeSpeed = 0.05f;
	public Vector3 ShakeAmplitude = new Vector3(0.25f, 0.00f, 2f);
	
	private Vector3 m_Shake = Vector3.zero;
	#endregion
	
	#region Bobbing properties
	public Vector4 BobRate = new Vector4(0.45f, 0.9f, 0, 0);
	public Vector4 BobAmplitude = new Vector4(0.5f, 0.35f, 0, 0);
	public float BobMaxInputVelocity = 1000; // We cap the player's input velocity at this value while bobbing is applied
	
	private float m_LastBobSpeed = 0f;
	#endregion
	
	public bool Persist = false; // Does the weapon survive level change, or does it vanish into a puff of pixie dust?
	
	#region Misc variables
	private float m_HighestFallSpeed = 0.0f; // A record of the furthest fall speed since the player became airborne
	private bool m_WasGroundedLastFrame = false; 
	
	private float m_FinalZoomTime = 0.0f;
	#endregion
	
	// Cache the starting state of the weapon, so we can toggle between the original values and our tweaked ones
	private Vector3 oldPos;
	private Collider collider;


	private CharacterMotor motor;
	public void Enable() {
		// Stopping MoveDown keeps a pending deactivation from hiding the tool after it is
		// re-enabled.
		StopCoroutine("MoveDown");
		StartCoroutine("MoveUp");
		
	}
	
	public void Disable() {
		StartCoroutine("MoveDown");
	}
	
	/// <summary>
	/// After one second the rest offset rises 1.5 units, so a y of -0.15 becomes 1.35, and the
	/// springs carry the tool there.
	/// </summary>
	IEnumerator MoveUp() {
		yield return new WaitForSeconds(1f);
		PositionOffset = new Vector3(oldPos.x, oldPos.y + 1.5f, oldPos.z);
		RefreshSettings();
	}
	
	IEnumerator MoveDown() {
		yield return new WaitForEndOfFrame();
		PositionOffset = oldPos;
		RefreshSettings();
		
		// Remember only to disable after animation is completed, if we let the other idle animation start before this it will
		// restart and produce a weird effect
		yield return new WaitForSeconds(0.5f);
		// Unity reports a destroyed object as null, so this guards against a tool destroyed during
		// the wait.
		if (gameObject != null) {
			gameObject.SetActiveRecursively(false);
		}
	}
	
	void Start()
	{
		Debug.Log("Initializing hand tools");

        motor = GameObject.FindGameObjectWithTag("Player").GetComponent<CharacterMotor>();

        transform.eulerAngles = Vector3.zero;



		// we cache the original values
		oldPos = PositionOffset;

		// This object is reparented under a new group that takes its old parent, and it sits at
		// zero inside it so the group carries the offset.
		m_WeaponGroup = new GameObject(this.name + "Transform");
        m_WeaponGroup.transform.parent = this.transform.parent;
		m_WeaponGroup.transform.localPosition = PositionOffset;
		this.transform.parent = m_WeaponGroup.transform;
		this.transform.localPosition = Vector3.zero;

		m_WeaponGroup.transform.localEulerAngles = RotationOffset;

		collider = this.GetComponent<Collider>();
		// The held tool's collider is turned off so it takes no part in physics contacts.
		if (collider != null) collider.enabled = false;

		// A small marker cube at the group origin, with its collider off, on layer 31 and hidden
		// until SetPivotVisible.
		m_Pivot = GameObject.CreatePrimitive(PrimitiveType.Cube);
        m_Pivot.name = "Pivot";
        m_Pivot.GetComponent<Collider>().enabled = false;
        m_Pivot.gameObject.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
        m_Pivot.transform.parent = m_WeaponGroup.transform;
        m_Pivot.transform.localPosition = Vector3.zero;
		m_Pivot.layer = 31;
        m_Pivot.gameObject.active = false;

        Material pivotMaterial = new Material(Shader.Find("Transparent/Diffuse"));
        pivotMaterial.color = new Color(0, 0, 0, 0);

        m_Pivot.GetComponent<Renderer>().material = pivotMaterial;


		m_PositionSpring = new vp_Spring(m_WeaponGroup.gameObject.transform, vp_Spring.TransformType.Position);
		m_PositionSpring.RestState = PositionOffset;
		
		m_PositionPivotSpring = new vp_Spring(this.transform, vp_Spring.TransformType.Position);
		m_PositionPivotSpring.RestState = PositionPivot;
		
		// The additive springs rest at zero, and RefreshSettings sets that rest state.
		m_PositionSpring2 = new vp_Spring(this.gameObject.transform, vp_Spring.TransformType.PositionAdditive);
		m_PositionSpring2.MinVelocity = 0.00001f;
		
		m_RotationSpring = new vp_Spring(m_WeaponGroup.gameObject.transform, vp_Spring.TransformType.Rotation);
		m_RotationSpring.RestState = RotationOffset;
		
		m_RotationSpring2 = new vp_Spring(m_WeaponGroup.gameObject.transform, vp_Spring.TransformType.RotationAdditive);
		m_RotationSpring2.MinVelocity = 0.00001f;

		
		// Needs all five springs to exist, since it dereferences every one.
		RefreshSettings();
	}
	
	void FixedUpdate()
	{
		// Forces are added before stepping so this step's springs integrate them.
		UpdateForces();
		
		m_PositionSpring.FixedUpdate();
		m_PositionPivotSpring.FixedUpdate();
		m_PositionSpring2.FixedUpdate();
		m_RotationSpring.FixedUpdate();
		m_RotationSpring2.FixedUpdate();
	}
	
	void UpdateForces()
	{

        // While mounted no forces are added, but the springs still step and settle to rest.
        if (PlayerMounted.isMounted) return;
		DetectFallingImpact();
		
		// Apply swaying
		DoWeaponSwaying(motor.movement.velocity);

		if (motor.IsGrounded())
		{
            // The bob input is the squared length of the motor direction times 1000, so a
            // unit-length direction gives 1000, which is also the default cap. Airborne frames
            // pass 0, which lets the last bob decay.
            DoWeaponBob(motor.GetDirection().sqrMagnitude * 1000);
		}
		else DoWeaponBob(0.0f);
	}
	
	public void AddSpellForce()
	{
		AddForce(new Vector3(0f, 0f, 0.05f), new Vector3(0f, 0f, 0f));
	}
	
	public void AddEatForce(float force, float rotationForce)
	{
		// Pushes the tool forward and rolls it with opposite x and z rotation.
		AddForce(new Vector3(0f,0f,force), new Vector3(rotationForce, 0f, -rotationForce));
	}

	public void AddForce(Vector3 positional, Vector3 angular) 
	{
		m_PositionSpring.AddForce(positional);
		m_RotationSpring.AddForce(angular);
	}
	
	public void AddForce(float xPos, float yPos, float zPos, float xRot, float yRot, float zRot) 
	{
		AddForce(new Vector3(xPos,yPos,zPos), new Vector3(xRot,yRot,zRot));
	}
	
	/// <summary>
	/// Drives the additive springs, whose rest is zero, so these kicks add on top of the main sway.
	/// </summary>
	public void AddForce2(Vector3 positional, Vector3 angular) 
	{
		m_PositionSpring2.AddForce(positional);
		m_RotationSpring2.AddForce(angular);
	}
	
	public void AddForce2(float xPos, float yPos, float zPos, float xRot, float yRot, float zRot) 
	{
		AddForce2(new Vector3(xPos,yPos,zPos), new Vector3(xRot,yRot,zRot));
	}
	
	
	public void ApplyFallImpact(float impact)
	{
		// A positive impact pushes the group down by impact times PositionKneeling.
		m_PositionSpring.AddForce(new Vector3(0, impact * -PositionKneeling, 0));
	}
	
	
	/// <summary>
	/// Records the most negative vertical speed, starting from 0 so rising never counts, and
	/// converts it to a kick on the first grounded frame. A fall at -20 at 60 fps gives 20*0.005 =
	/// 0.1 impact, which becomes a downward force of 0.01 with PositionKneeling 0.1.
	/// </summary>
	private void DetectFallingImpact()
	{
		// Is the player falling?
		if (motor.movement.velocity.y < m_HighestFallSpeed) 
		{
			// Store falling speed for impact calculations later
			m_HighestFallSpeed = motor.movement.velocity.y;
		}	
		
		// Was the player falling and then became grounded?
		if (motor.IsGrounded() && !m_WasGroundedLastFrame)
		{
			// Apply fall shake
			ApplyFallImpact(Mathf.Abs(m_HighestFallSpeed * 0.005f * (Time.smoothDeltaTime * 60)));
			
			// Reset falling speed for the next round
			m_HighestFallSpeed = 0.0f;
		}
		
		// Must run last so the next call can detect the landing frame.
		m_WasGroundedLastFrame = motor.IsGrounded();
	}
	
	private void UpdateZoom()
	{
		// Ensure the zoom damping value is over 0 (not 0 or -, cus that'd be bad!)
		RenderingZoomDamping = Mathf.Max(RenderingZoomDamping, 0.01f);
	}
	
	/// <summary>
	/// Performs a smooth zoom
	/// </summary>
	public void Zoom() 
	{
		m_FinalZoomTime = Time.time + RenderingZoomDamping;
	}
	
	/// <summary>
	/// Performs an instant zoom, ignoring the RenderingZoomDamping value
	/// </summary>
	public void SnapZoom() 
	{
		// Just set it :)
		if (m_WeaponCamera == null) return;
		m_WeaponCamera.GetComponent<Camera>().fieldOfView = RenderingFieldOfView;
	}
	
	/// <summary>
	/// Applies random shaking to the weapon
	/// </summary>
	private void UpdateShakes()
	{
		if (ShakeSpeed != 0)
		{
			// Scaled by 60*smoothDeltaTime, so the factor is 1 at 60 fps.
			m_Shake = Vector3.Scale(vp_SmoothRandom.GetVector3Centered(ShakeSpeed), ShakeAmplitude) * (60 * Time.smoothDeltaTime);		
			m_RotationSpring.AddForce(m_Shake);
		}
	}
	
	/// <summary>
	/// BobRate and BobAmplitude channels map as: x is up-down, y is left-right, z is roll, and w
	/// moves the group along local z. With speed 1000 and amplitude x 0.5, the up-down amount is
	/// 0.05 at 4.5 rad/s for rate 0.45.
	/// </summary>
	void DoWeaponBob(float speed)
	{
		// Returns before m_LastBobSpeed is updated, so a stored speed survives until bobbing
		// resumes.
		if (BobAmplitude == Vector4.zero || BobRate == Vector4.zero)
		{
			return;
		}
	
		// Max input velocity (this allows us to be more accurate with our tweaking)
		speed = Mathf.Min(speed, BobMaxInputVelocity);
		
		// If player is having no input still after being airbone, leave the motion
		if (speed == 0)
		{
			// Without input the previous speed decays by 0.93 per fixed step, falling to about
			// half after 10 steps.
			speed = m_LastBobSpeed * 0.93f;
		}
		
		// Left to right movement
		float bobAmtX = speed * (BobAmplitude.y * -0.0001f);
		float bobX = Mathf.Cos(Time.time * (BobRate.y * 10)) * bobAmtX;
		
		// Up and down
		float bobAmtY = speed * (BobAmplitude.x * 0.0001f);
		float bobY = Mathf.Cos(Time.time * (BobRate.x * 10)) * bobAmtY;
		
		// Rotate Z
		float bobAmtZ = speed * (BobAmplitude.z * 0.0001f);
		float bobZ = Mathf.Cos(Time.time * (BobRate.z * 10)) * bobAmtZ;
		
		// Rotate X
		float bobAmtT = speed * (BobAmplitude.w * 0.0001f);
		float bobT = Mathf.Cos(Time.time * (BobRate.w * 10)) * bobAmtT;
		
		// Apply forces to gun
		m_RotationSpring.AddForce(new Vector3(bobX, bobY, bobZ));
		m_PositionSpring.AddForce(new Vector3(0, 0, bobT));
		
		// Store last speed of motion, so we can ease out smoothly the next frame
		m_LastBobSpeed = speed;
    }
	
	/// <summary>
	/// Applies all forces to the weapon used for recoiling when it's moving forward and backwards, looking up and downwards
	/// </summary>
	/// <param name="velocity">The velocity to base the all forces on</param>
	private void DoWeaponSwaying(Vector3 velocity)
	{
		// Velocity in this transform's local space, scaled down by 60, so x is strafe and z is
		// forward.
		Vector3 dirVelocity = base.transform.InverseTransformDirection(velocity / 60);

		Vector3 fallVelocity = RotationFallSway * (velocity.y * 0.005f);
		if (motor.IsGrounded()) fallVelocity *= RotationSlopeSway;

		// Only the positive z of fall sway is kept. With RotationFallSway.z -3, falling at -10
		// gives 0.15, while rising gives a negative value and is dropped.
		m_RotationSpring.AddForce(new Vector3(fallVelocity.x, fallVelocity.y, Mathf.Max(0, fallVelocity.z)));

		// Vertical speed in either direction pulls the tool back along z.
		m_PositionSpring.AddForce(new Vector3(0, 0, -Mathf.Abs(velocity.y * (PositionFallRetract * 0.000025f))));
		// Strafing slides the tool sideways and always slightly down, and forward motion pushes it
		// back.
		m_PositionSpring.AddForce(new Vector3(dirVelocity.x * (PositionWalkSlide.x * 0.0016f), -Mathf.Abs(dirVelocity.x * (PositionWalkSlide.y * 0.0016f)), -dirVelocity.z * (PositionWalkSlide.z * 0.0016f)));
		m_RotationSpring.AddForce(new Vector3(-Mathf.Abs(dirVelocity.x * (RotationStrafeSway.x * 0.16f)), -(dirVelocity.x * (RotationStrafeSway.y * 0.16f)), (dirVelocity.x * (RotationStrafeSway.z * 0.16f))));
	}
	
	/// <summary>
	/// Wipes current motions
	/// </summary>
	/// <param name="positionReset">Influence a position reset has on the weapon (1 = default position)</param>
	/// <param name="rotationReset">Influence a rotation reset has on the weapon (1 = default position)</param>
	/// <param name="positionPauseTime">Time to pause position changes on weapon</param>
	/// <param name="rotationPauseTime">Time to pause rotation changes on weapon</param>
	public void ResetState(float positionReset, float rotationReset, float positionPauseTime = 0, float rotationPauseTime = 0)
	{
		// A reset of 1 snaps to rest, 0 keeps the current state and 0.5 goes halfway. Only the two
		// primary springs are affected.
		m_PositionSpring.State = Vector3.Lerp(m_PositionSpring.State, m_PositionSpring.RestState, positionReset);
		m_RotationSpring.State = Vector3.Lerp(m_RotationSpring.State, m_RotationSpring.RestState, rotationReset);
		
		if (positionPauseTime != 0)
			m_PositionSpring.ForceVelocityFadeIn(positionPauseTime);
			
		if (rotationPauseTime != 0)
			m_RotationSpring.ForceVelocityFadeIn(rotationPauseTime);
	}
	
	/// <summary>
	/// Refreshes the settings definied in the inspector. Also sets the weapon in its default position 
	/// An example use of the method:
	/// weaponScript.PositionOffset = new Vector3(0.1f, 0.2f, 0.3f);
	/// weaponScript.RefreshSettings();
	/// </summary>
	public void RefreshSettings()
	{
		// Outside play mode the springs are never created.
		if (!Application.isPlaying) return;

		// We set the values for the weapon springs
		m_PositionSpring.Stiffness = new Vector3(PositionSpringStiffness, PositionSpringStiffness, PositionSpringStiffness);
		// Springs take 1 minus the inspector damping, so an inspector value of 0.25 is stored as
		// 0.75.
		m_PositionSpring.Damping = Vector3.one - new Vector3(PositionSpringDamping, PositionSpringDamping, PositionSpringDamping);
		
		m_PositionPivotSpring.Stiffness = new Vector3(PositionPivotSpringStiffness, PositionPivotSpringStiffness, PositionPivotSpringStiffness);
		m_PositionPivotSpring.Damping = Vector3.one - new Vector3(PositionPivotSpringDamping, PositionPivotSpringDamping, PositionPivotSpringDamping);
		
		m_PositionSpring2.Stiffness = new Vector3(PositionSpring2Stiffness, PositionSpring2Stiffness, PositionSpring2Stiffness);
		m_PositionSpring2.Damping = Vector3.one - new Vector3(PositionSpring2Damping, PositionSpring2Damping, PositionSpring2Damping);
		
		m_RotationSpring.Stiffness = new Vector3(RotationSpringStiffness, RotationSpringStiffness, RotationSpringStiffness);
		m_RotationSpring.Damping = Vector3.one - new Vector3(RotationSpringDamping, RotationSpringDamping, RotationSpringDamping);
		
		m_RotationSpring2.Stiffness = new Vector3(RotationSpring2Stiffness, RotationSpring2Stiffness, RotationSpring2Stiffness);
		m_RotationSpring2.Damping = Vector3.one - new Vector3(RotationSpring2Damping, RotationSpring2Damping, RotationSpring2Damping);
		
		// Set up the restoring values
		m_RotationSpring.RestState = RotationOffset;
		// Group rest is offset minus pivot, because the pivot spring shifts this transform by
		// PositionPivot inside the group. Offset (0.15,-0.15,-0.15) with pivot (0,0,0.1) gives
		// group rest (0.15,-0.15,-0.25), so the unrotated tool still lands at PositionOffset.
		m_PositionSpring.RestState = PositionOffset - PositionPivot;
		m_PositionSpring2.RestState = Vector3.zero;
		m_PositionPivotSpring.RestState = PositionPivot;
		m_RotationSpring2.RestState = Vector3.zero;
		
		// Restarts the zoom timer on every refresh.
		Zoom();
	}

    /// <summary>
    /// Puts both position springs at their rest state at once but keeps their velocities, unlike
    /// SnapSprings. Needs Start to have run, since m_WeaponGroup is used unchecked.
    /// </summary>
    public void SnapPivot()
    {


        // Send the gun there immediately...
        
        if (m_PositionSpring != null)
        {
            m_PositionSpring.RestState = PositionOffset - PositionPivot;
            m_PositionSpring.State = PositionOffset - PositionPivot;
        }

        m_WeaponGroup.transform.localPosition = PositionOffset - PositionPivot;

        // ...but restore there because of spring
        if (m_PositionPivotSpring != null)
        {
            m_PositionPivotSpring.RestState = PositionPivot;
            m_PositionPivotSpring.State = PositionPivot;
        }

        transform.localPosition = PositionPivot;

    }

    public void SetPivotVisible(bool visible)
    {
        m_Pivot.gameObject.active = visible;
    }

    /// <summary>
    /// Puts all five springs at rest, stopped, and moves both transforms there.
    /// </summary>
    public void SnapSprings()
    {
        if (m_PositionSpring != null)
        {
            m_PositionSpring.RestState = PositionOffset - PositionPivot;
            m_PositionSpring.State = PositionOffset - PositionPivot;
            m_PositionSpring.Stop();
        }

        m_WeaponGroup.transform.localPosition = PositionOffset - PositionPivot;

        if (m_PositionPivotSpring != null)
        {
            m_PositionPivotSpring.RestState = PositionPivot;
            m_PositionPivotSpring.State = PositionPivot;
            m_PositionPivotSpring.Stop();
        }

        transform.localPosition = PositionPivot;

        if (m_PositionSpring2 != null)
        {
            m_PositionSpring2.RestState = Vector3.zero;
            m_PositionSpring2.State = Vector3.zero;
            m_PositionSpring2.Stop();
        }

        if (m_RotationSpring != null)
        {
            m_RotationSpring.RestState = RotationOffset;
            m_RotationSpring.State = RotationOffset;
            m_RotationSpring.Stop();
        }

        if (m_RotationSpring2 != null)
        {
            m_RotationSpring2.RestState = Vector3.zero;
            m_RotationSpring2.State = Vector3.zero;
            m_RotationSpring2.Stop();
        }
    }

    /// <summary>
    /// Changes no rest or state values, unlike SnapSprings.
    /// </summary>
    public void StopSprings()
    {
        if (m_PositionSpring != null)
        {
            m_PositionSpring.Stop();
        }

        if (m_PositionPivotSpring != null)
        {
            m_PositionPivotSpring.Stop();
        }

        if (m_PositionSpring2 != null)
        {
            m_PositionSpring2.Stop();
        }

        if (m_RotationSpring != null)
        {
            m_RotationSpring.Stop();
        }

        if (m_RotationSpring2 != null)
        {
            m_RotationSpring2.Stop();
        }
    }
	
	/// <summary>
	/// Loads a component preset stored in a text asset in Resources, identified by the path
	/// </summary>
	/// <param name="path">The path to the preset text asset</param>
	public void Load(string path)
	{
		// The preset overwrites public fields, and the refresh pushes them into the springs.
		vp_ComponentPreset.LoadFromResources(this, path);
		RefreshSettings();
	}
}
