/*
 * Moves a character through a voxel terrain once per frame. Input directions, slope, water,
 * flying, climbing and jump rules build a velocity, which is passed to
 * TerrainCharacterController.Move; the velocity actually achieved is then read back from the
 * CharacterController. UpdateFunction is the driver and runs these steps in order: water probes,
 * ApplyInputVelocityChange, ApplyGravityAndJumping, platform following, the move, and finally the
 * grounded and landing transitions. The collision callbacks fill groundNormal, hitPoint and
 * hitPlatform, which are cleared just before the move and read after it. The stat properties scale
 * base values by equipment and attributes only for the player, a mounted pet, or a mounted boat or
 * car.
 */
using UnityEngine;
using System.Collections;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain.collider;
using Blocksters.MathLib;

[RequireComponent(typeof(TerrainCharacterController))]
[RequireComponent(typeof(CharacterController))]
[AddComponentMenu("Character/Character Motor")]
public class CharacterMotor : MonoBehaviour
{
	/// <summary>
	/// Cached from transform in Awake and used for per-frame position, rotation and direction
	/// conversions.
	/// </summary>
	protected Transform tr;
	/// <summary>
	/// Terrain-aware mover. Its Move result is stored in movement.collisionFlags, which
	/// IsTouchingCeiling reads.
	/// </summary>
	private TerrainCharacterController controller;
	/// <summary>
	/// Read for stepOffset, slopeLimit and the velocity achieved by the last move.
	/// </summary>
	private CharacterController characterController;
	/// <summary>
	/// Null when no object tagged Inventory exists; every stat property then falls back to the base
	/// values.
	/// </summary>
	private InvEquipment equipment;
	private CharacterAttributeList attributes;
	private Inventory inventory;
	/// <summary>
	/// Scratch value overwritten by each MaxSpeedInDirection call; it is forward (or backward)
	/// speed divided by sideways speed.
	/// </summary>
	private float zAxisEllipseMultiplier;

	/// <summary>
	/// Indices into inputMoveDirection, which has exactly four slots, one for each of these
	/// constants.
	/// </summary>
	public const int INPUT_KEYBOARD = 0;
	public const int INPUT_TOUCH = 1;
	public const int INPUT_CONTROLLER = 2;
	public const int INPUT_AI = 3;

	/// <summary>
	/// When false, GetDirection returns zero and jump input is ignored. While airborne in plain
	/// walking mode, input velocity changes are also skipped, so momentum is kept. Changed through
	/// SetControllabel.
	/// </summary>
	bool canControl = true;

	// One move direction per input source
	[System.NonSerialized]
	public Vector3[] inputMoveDirection = new Vector3[4];

	/// <summary>
	/// Holds the velocity that carries over between frames, plus the collision and hit data written
	/// during each move.
	/// </summary>
	public CharacterMotorMovement movement = new CharacterMotorMovement();

	public CharacterMotorJumping jumping = new CharacterMotorJumping();

	public CharacterMotorMovingPlatform movingPlatform = new CharacterMotorMovingPlatform ();

	public CharacterMotorSwimming swimming = new CharacterMotorSwimming ();

	public CharacterFlying flying = new CharacterFlying ();

	public CharacterClimbing climb = new CharacterClimbing ();

	public CharacterMotorSliding sliding = new CharacterMotorSliding ();

	/// <summary>
	/// Cleared on a jump, when ground is lost, while climbing and by SetVelocity. Set again only
	/// when a move reports an upward ground normal.
	/// </summary>
	public bool grounded = true;

	/// <summary>
	/// Object tagged Player, looked up in OnEnable. It receives the water enter, leave, dive and
	/// surface messages.
	/// </summary>
	private GameObject soundReciever;

	public bool debug;

	/// <summary>
	/// Reset to zero before every move and refilled by the collision callbacks. Zero after a move
	/// means nothing under the character was hit, which IsGroundedTest and TooSteep both read.
	/// </summary>
	[System.NonSerialized]
	public Vector3 groundNormal = Vector3.zero;
	/// <summary>
	/// Copy of groundNormal taken after the move. OnControllerColliderHit reuses it when the hit
	/// point has barely moved.
	/// </summary>
	private Vector3 lastGroundNormal = Vector3.zero;

	/// <summary>
	/// Set directly by SetInputJump, or held true for one second by the Jump coroutine.
	/// </summary>
	[System.NonSerialized]
	bool inputJump = false;

	/// <summary>
	/// Treated like flying in every mode check below: it disables the step-down, grounding gravity
	/// and slope logic.
	/// </summary>
	[System.NonSerialized]
	public bool jetpackEquipped = false;

	public bool InputJump
	{
		get
		{
			return inputJump;
		}
	}

	/// <summary>
	/// True for a PlayerMotor, for a PetMotor only while it is the mounted object, and for a
	/// BoatMotor or CarMotor whose vehicle reports mounted. Every stat property uses this as a
	/// gate.
	/// </summary>
	public bool PlayerPetVehicle()
	{
		return (this is PlayerMotor)
		    || (this is PetMotor && PlayerMounted.isMounted && PlayerMounted.mounted == this.gameObject)
		    || (this is BoatMotor && ((BoatMotor)this).boat.mounted)
		    || (this is CarMotor && ((CarMotor)this).car.mounted);
	}

	/// <summary>
	/// Adds the full Speed attribute to the base speed before the equipment modifies it. For
	/// example, base 3 plus attribute 1 passes 4 to ApplyStats.
	/// </summary>
	public float _maxForwardSpeed
	{
		get
		{
			if(equipment != null && PlayerPetVehicle())
			{
				CharacterAttributeMax max = attributes[InvStat.Identifier.Speed] as CharacterAttributeMax;
				return equipment.ApplyStats(InvStat.Identifier.Speed, movement.maxForwardSpeed + max.value);
			}
			
			return movement.maxForwardSpeed;
		}
	}

	/// <summary>
	/// Only 60% of the Speed attribute is added here. For example, base 2 plus attribute 1 gives
	/// 2.6 before ApplyStats.
	/// </summary>
	public float _maxBackwardSpeed
	{
		get
		{
			if(equipment != null && PlayerPetVehicle())
			{
				CharacterAttributeMax max = attributes[InvStat.Identifier.Speed] as CharacterAttributeMax;
				return equipment.ApplyStats(InvStat.Identifier.Speed, movement.maxBackwardsSpeed + max.value*0.6f);
			}
			
			return movement.maxBackwardsSpeed;
		}
	}
	
	/// <summary>
	/// Adds 80% of the Speed attribute. For example, base 2 plus attribute 1 gives 2.8. This value
	/// is also the divisor in MaxSpeedInDirection's ellipse.
	/// </summary>
	public float _maxSidewaySpeed
	{
		get
		{
			if(equipment != null && PlayerPetVehicle())
			{
				CharacterAttributeMax max = attributes[InvStat.Identifier.Speed] as CharacterAttributeMax;
				return equipment.ApplyStats(InvStat.Identifier.Speed, movement.maxSidewaysSpeed + max.value*0.8f);
			}
			
			return movement.maxSidewaysSpeed;
		}
	}

	/// <summary>
	/// InSpace queries the terrain environment at the current position, and both the stat
	/// identifier and the base value switch on it. With the defaults, gravity is 40 on the ground
	/// and 8 in a space biome.
	/// </summary>
	public float _gravity
	{
		get
		{
			if(equipment != null && PlayerPetVehicle())
			{
				return equipment.ApplyStats(InSpace() ? InvStat.Identifier.SpaceGravity : InvStat.Identifier.Gravity, InSpace() ? movement.spaceGravity : movement.gravity);
			}
			
			return InSpace() ? movement.spaceGravity : movement.gravity;
		}
	}

	/// <summary>
	/// Launch height for a tapped jump. It uses the space base height (2.4 by default, versus 1.2)
	/// when InSpace is true.
	/// </summary>
	public float _jumpHeight
	{
		get
		{
			if(equipment != null && PlayerPetVehicle())
			{
				return equipment.ApplyStats(InSpace() ? InvStat.Identifier.SpaceJumpHeight : InvStat.Identifier.JumpHeight, InSpace() ? jumping.spaceBaseHeight : jumping.baseHeight);
			}
			
			return InSpace() ? jumping.spaceBaseHeight : jumping.baseHeight;
		}
	}

	/// <summary>
	/// Extra height gained while holding jump. It is modified by the same JumpHeight stat as the
	/// base height.
	/// </summary>
	public float _jumpExtraHeight
	{
		get
		{
			if(equipment != null && PlayerPetVehicle())
			{
				return equipment.ApplyStats(InSpace() ? InvStat.Identifier.SpaceJumpHeight : InvStat.Identifier.JumpHeight, InSpace() ? jumping.spaceExtraHeight : jumping.extraHeight);
			}
			
			return InSpace() ? jumping.spaceExtraHeight : jumping.extraHeight;
		}
	}

	public float _swimmingSpeed
	{
		get
		{
			if(equipment != null && PlayerPetVehicle())
			{
				return equipment.ApplyStats(InvStat.Identifier.SwimSpeed, swimming.swimmingSpeed);
			}
			
			return swimming.swimmingSpeed;
		}
	}

	/// <summary>
	/// Target drift while swimming. With the default of -0.3, subtracting it along Vector3.down
	/// yields a small upward pull.
	/// </summary>
	public float _swimmingGravity
	{
		get
		{
			if(equipment != null && PlayerPetVehicle())
			{
				return equipment.ApplyStats(InvStat.Identifier.WaterGravity, swimming.gravity);
			}
			
			return swimming.gravity;
		}
	}

	public float _flySpeed
	{
		get
		{
			if(equipment != null && PlayerPetVehicle())
			{
				CharacterAttributeMax max = attributes[InvStat.Identifier.FlySpeed] as CharacterAttributeMax;
				return equipment.ApplyStats(InvStat.Identifier.FlySpeed, flying.flySpeed + max.value);
			}
			
			return flying.flySpeed;
		}
	}

	/// <summary>
	/// For the player or a mounted pet or vehicle in Creative mode this is always 0, so flight
	/// never sinks there, in or out of space.
	/// </summary>
	public float _flyingGravity
	{
		get
		{
			if(equipment != null && PlayerPetVehicle())
			{
				if(TerrainLoader.Mode == Blocksters.Terrain.chunk.WorldMode.Creative)
					return 0f;
				
				return equipment.ApplyStats(InSpace() ? InvStat.Identifier.SpaceFlyingGravity : InvStat.Identifier.FlyingGravity, InSpace() ? flying.gravitySpace : flying.gravity);
			}
			
			return InSpace() ? flying.gravitySpace : flying.gravity;
		}
	}

	/// <summary>
	/// Constant zero, so wings and jetpack modes add no downward pull in ApplyInputVelocityChange.
	/// </summary>
	public float _flyingWingsGravity
	{
		get
		{
			return 0;
		}
	}

	/// <summary>
	/// Only a PlayerMotor can have wings. It compares the item name in the Vehicles slot against a
	/// fixed name.
	/// </summary>
	public bool wingsEquipped
	{
		get
		{
			if(this is PlayerMotor) 
			{
				InvGameItem wings = equipment.GetItem (InvBaseItem.Slot.Vehicles);
				return wings != null ? wings.name == "Angel Wings" : false;
			} 
			else
			{
				return false;
			}
		}
	}

	/// <summary>
	/// The null-coalescing assignments keep any reference already set. Objects tagged Attributes
	/// and Settings must exist, because GetComponent is called directly on what FindWithTag
	/// returns.
	/// </summary>
	void Awake()
	{
		tr = transform;

		characterController = characterController ?? GetComponent<CharacterController>();
		controller = controller ?? GetComponent<TerrainCharacterController>();

		GameObject inventoryObject = GameObject.FindWithTag ("Inventory");

		attributes = attributes ?? GameObject.FindWithTag ("Attributes").GetComponent<CharacterAttributeList> ();
		inventory = inventory ?? GameObject.FindGameObjectWithTag ("Settings").GetComponent<Inventory> ();
		equipment = equipment ?? (inventoryObject != null ? inventoryObject.GetComponent<InvEquipment> () : null);
	}

	/// <summary>
	/// Clears every input slot and the velocity. SetVelocity also ungrounds the character, so
	/// grounding returns only after the next move hits ground.
	/// </summary>
	protected virtual void OnEnable()
	{
		for(int i = 0; i < inputMoveDirection.Length; i++)
		{
			inputMoveDirection[i] = Vector3.zero;
		}
		SetVelocity(Vector3.zero);

		soundReciever = GameObject.FindWithTag ("Player");
	}

	/// <summary>
	/// Runs one simulation step of length DT. Nothing moves while an inventory window is open, so
	/// velocity and water state stay frozen until it closes.
	/// </summary>
	protected virtual void UpdateFunction(float DT)
	{
		// Used to prevent movement while windows are opened
		if (inventory.isWindowOpen ())
			return;

		TerrainLoader terrain = MasterDatabase.instance.terrain;

		// Feet probe: the block inWaterOffsetY (0.2) above the position decides whether the
		// character is swimming.
		float swimmingLowerY = tr.position.y + swimming.inWaterOffsetY;

		bool wasSwimming = swimming.swimming;

		swimming.swimming = terrain.world [Mathf.FloorToInt(tr.position.x), Mathf.FloorToInt(swimmingLowerY), Mathf.FloorToInt(tr.position.z)].IsLiquid;

		// Water sounds are sent only for the player-tagged object or the currently mounted one.
		// Boats never trigger the enter sound.
		if (!wasSwimming && swimming.swimming && soundReciever != null && !swimming.isBoat)
		{
			if (gameObject.CompareTag ("Player") || (PlayerMounted.isMounted && PlayerMounted.mounted == gameObject))
			{
				soundReciever.SendMessage ("OnEnterWater", SendMessageOptions.DontRequireReceiver);
			}
		}
		else if (wasSwimming && !swimming.swimming && soundReciever != null)
		{
			if (gameObject.CompareTag ("Player") || (PlayerMounted.isMounted && PlayerMounted.mounted == gameObject))
			{
				soundReciever.SendMessage ("OnLeaveWater", SendMessageOptions.DontRequireReceiver);
			}
		}

		if (swimming.swimming)
		{
			// Head probe at inWaterOffsetYUpper (0.5). It drives the dive and surface messages and
			// the submersion amount.
			float swimmingUpperY = tr.position.y + swimming.inWaterOffsetYUpper;

			bool newHeadUnderwaterState = terrain.world [Mathf.FloorToInt(tr.position.x), Mathf.FloorToInt(swimmingUpperY), Mathf.FloorToInt(tr.position.z)].IsLiquid;
			if (swimming.headUnderwater && !newHeadUnderwaterState && soundReciever != null) {

				if (gameObject.CompareTag ("Player") || (PlayerMounted.isMounted && PlayerMounted.mounted == gameObject)) {
					soundReciever.SendMessage ("OnWaterSurface", SendMessageOptions.DontRequireReceiver);										
				}
			}
			else if (!swimming.headUnderwater && newHeadUnderwaterState && soundReciever != null && !swimming.isBoat)
			{
				if (gameObject.CompareTag ("Player") || (PlayerMounted.isMounted && PlayerMounted.mounted == gameObject)) {
					soundReciever.SendMessage ("OnWaterDive", SendMessageOptions.DontRequireReceiver);
				}
			}

			swimming.headUnderwater = newHeadUnderwaterState;

			if(newHeadUnderwaterState)
			{
				swimming.waterSubmersion = 1f;
			}
			else
			{
				// The head is dry, so the feet probe must sit in a lower liquid voxel. With the
				// default offsets the ratio stays within (0,1]. For example, y=10.6 gives lower
				// 10.8 and upper 11.1, so fromTop is 0.2 and the ratio is 0.2/0.3 ≈ 0.67.
				float fromTop = (Mathf.CeilToInt(swimmingLowerY) - swimmingLowerY);
				swimming.waterSubmersion = fromTop / (swimmingUpperY - swimmingLowerY);
			}
		}
		else
		{
			if (swimming.headUnderwater && soundReciever != null)
			{
				soundReciever.SendMessage ("OnWaterSurface", SendMessageOptions.DontRequireReceiver);				
			}
			
			swimming.headUnderwater = false;
			swimming.waterSubmersion = 0f;
		}

		// Velocity update
		Vector3 velocity = movement.velocity;

		if (debug)
		{
			Debug.Log ("Prev velocicty " + velocity.ToString ("F7"));
		}

		// Input runs before gravity. In airborne walking mode the input step zeroes velocity.y,
		// and the gravity step then rebuilds it from movement.velocity.y.
		velocity = ApplyInputVelocityChange(velocity, DT);

		if (debug)
		{
			Debug.Log ("applied velocity " + velocity.ToString ("F7"));
		}
		
		velocity = ApplyGravityAndJumping (velocity, DT);

		if (debug)
		{
			Debug.Log ("gravity velocity " + velocity.ToString ("F7"));
		}

		// Moving platform support
		Vector3 platformMove = Vector3.zero;

		// Moves the character by however far its stored local point on the platform has travelled
		// since last frame. Only the yaw part of the platform's rotation change is applied.
		if (MoveWithPlatform ()) 
		{
			Vector3 newGlobalPoint = movingPlatform.activePlatform.TransformPoint (movingPlatform.activeLocalPoint);
			platformMove = newGlobalPoint - movingPlatform.activeGlobalPoint;

			if (platformMove.sqrMagnitude > 0f)
			{
				controller.Move(platformMove);
			}

			Quaternion newGlobalRotation = movingPlatform.activePlatform.rotation * movingPlatform.activeLocalRotation;
			Quaternion rotationDiff = newGlobalRotation * Quaternion.Inverse(movingPlatform.activeGlobalRotation);
			float yRotation = rotationDiff.eulerAngles.y;
			if (yRotation != 0)
			{
				tr.Rotate (0f, yRotation, 0f);
			}
		}

		// Actual characterController and turbocore movement
		Vector3 lastPosition = tr.position;
		Vector3 desiredPositionOffset = velocity * DT;

		// Climbing is re-read from the terrain after this frame's velocity was built, so the
		// velocity steps above used last frame's climb state.
		climb.climb = IsClimbing();

		if(climb.climb)
		{
			grounded = false;
		}

		// Step-down distance is the larger of stepOffset and this frame's horizontal travel. For
		// example, stepOffset 0.3 at speed 5 with DT 0.1 pushes down 0.5. This keeps the character
		// on descending ground, and it is undone below if no ground is found.
		float characterControllerStepOffset = Mathf.Max (characterController.stepOffset, new Vector3 (desiredPositionOffset.x, 0f, desiredPositionOffset.z).magnitude);
		if (IsGrounded() && !swimming.swimming && !flying.flying && !climb.climb && !wingsEquipped && !jetpackEquipped)
		{
			desiredPositionOffset -= characterControllerStepOffset * Vector3.up;
		}
		
		// Cleared so that only hits from the coming move set the platform and ground normal.
		movingPlatform.hitPlatform = null;
		groundNormal = Vector3.zero;

		if (debug)
		{
			Debug.Log ("gravity velocity " + velocity.ToString ("F7"));
			Debug.Log ("Current position " + lastPosition.ToString ("F7"));
			Debug.Log ("delta time " + DT);
			Debug.Log ("Movement offset " + desiredPositionOffset.ToString ("F7"));
		}

		// groundNormal, hitPoint and hitPlatform are read after this call, so they reflect
		// whatever the collision callbacks stored since the reset above.
		movement.collisionFlags = controller.Move(desiredPositionOffset);

		movement.lastHitPoint = movement.hitPoint;
		lastGroundNormal = groundNormal;		  

		// On a new platform, records it and its matrix and flags it as new for
		// SubtractNewPlatformVelocity.
		if (movingPlatform.enabled && movingPlatform.activePlatform != movingPlatform.hitPlatform && movingPlatform.hitPlatform != null) 
		{
			movingPlatform.activePlatform = movingPlatform.hitPlatform;
			movingPlatform.lastMatrix = movingPlatform.hitPlatform.localToWorldMatrix;
			movingPlatform.newPlatform = true;
		}

		// New velocity
		if (swimming.swimming || flying.flying || climb.climb || wingsEquipped || jetpackEquipped) 
		{
			if(debug)
			{
				Debug.Log("Ending position " + tr.position.ToString("F7"));
				Debug.Log("Delta time " + DT);
				Debug.Log("Difference " + (tr.position - lastPosition).ToString("F7"));
				Debug.Log("from charcontroller " + characterController.velocity.ToString("F7"));
			}

			movement.velocity = characterController.velocity;
		}
		else
		{
			Vector3 previousVelocityHorizontal = new Vector3(velocity.x, 0, velocity.z);

			movement.velocity = characterController.velocity;

			// With no horizontal intent, horizontal drift produced by the step-down or by
			// collisions is discarded.
			if(previousVelocityHorizontal == Vector3.zero)
			{
				movement.velocity = new Vector3( 0, movement.velocity.y, 0 );
			}

			// A vertical result more than 0.001 below the intended value means something blocked
			// the move.
			if(movement.velocity.y < velocity.y - 0.001)
			{
				if(movement.velocity.y < 0)
				{
					// Something hit us while we were moving downwards, most likely a ceiling.
					movement.velocity.y = velocity.y; 
				}
				else
				{
					// Something stopped our jump.
					
					jumping.holdingJumpButton = false; 
				}
			}

			// Caps the upward speed at the launch speed of a full jump. With the defaults,
			// sqrt(2·(1.2+4.1)·40) ≈ 20.6.
			float jumpHeight = CalculateJumpVerticalSpeed (_jumpHeight + _jumpExtraHeight, _gravity);
			if (movement.velocity.y > jumpHeight) 
			{
				// Assume we hit our heads.
				movement.velocity.y = jumpHeight;
			}
		}

		if(debug)
		{
			Debug.Log("new velocity " + movement.velocity.ToString("F7"));
		}
		

		// Moving platforms support
		if (IsGrounded() && !IsGroundedTest() ) 
		{
			// We were grounded but just lost grounding
			grounded = false;
			
			// Apply inertia from platform
			if(movingPlatform.enabled)
			{
				if (movingPlatform.movementTransfer == MovementTransferOnJump.InitTransfer || movingPlatform.movementTransfer == MovementTransferOnJump.PermaTransfer)
				{
					movement.frameVelocity = movingPlatform.platformVelocity;
					movement.velocity += movingPlatform.platformVelocity;
				}
			}
			
			SendMessage("OnFall", SendMessageOptions.DontRequireReceiver);
			// We pushed the character down to ensure it would stay on the ground if there was any.
			// But there wasn't so now we cancel the downwards offset to make the fall smoother.

			if(!swimming.swimming && !flying.flying && !climb.climb && !wingsEquipped && !jetpackEquipped)
			{
				// Removes the step-down offset applied before the move, so the fall starts from
				// the true height.
				tr.position += characterControllerStepOffset * Vector3.up;
			}
		}
		else if ((!IsGrounded() && IsGroundedTest())) 
		{
			// We moved onto ground
			grounded = true;
			jumping.jumping = false;
			jumping.autojumping = false;
			SubtractNewPlatformVelocity();
			
			SendMessage("OnLand", SendMessageOptions.DontRequireReceiver);
		}

		// Store the reference point and rotation relative to the platform for the next frame
		if (MoveWithPlatform ())
		{
			movingPlatform.activeGlobalPoint = tr.position;
			movingPlatform.activeLocalPoint = movingPlatform.activePlatform.InverseTransformPoint (movingPlatform.activeGlobalPoint);
			movingPlatform.activeGlobalRotation = tr.rotation;
			movingPlatform.activeLocalRotation = Quaternion.Inverse (movingPlatform.activePlatform.rotation) * movingPlatform.activeGlobalRotation;
		}
	}

	void Update()
	{
		// UpdateFunction is virtual, so subclasses may drive it differently. This default path
		// uses frame time.
		UpdateFunction (Time.deltaTime);
	}
	
	/// <summary>
	/// Steers the current velocity toward a desired one, limiting the change to the mode's
	/// acceleration times DT.
	/// </summary>
	private Vector3 ApplyInputVelocityChange(Vector3 velocity, float DT)
	{			
		Vector3 desiredVelocity;

		// groundNormal here is still the one from last frame's move. On a steep grounded surface,
		// input only bends the slide. For example, with speedControl 0.4, pushing downhill scales
		// the slide by 1.4, and the result is then multiplied by slidingSpeed (15).
		if (IsGrounded() && TooSteep () && !swimming.swimming && !flying.flying && !climb.climb && !wingsEquipped && !jetpackEquipped) 
		{
			desiredVelocity = new Vector3 (groundNormal.x, 0, groundNormal.z).normalized;
			Vector3 projectedMoveDir = Vector3.Project (GetDirection(), desiredVelocity);
			desiredVelocity = desiredVelocity + projectedMoveDir * sliding.speedControl + ((GetDirection() - projectedMoveDir) * sliding.sidewaysControl);
			desiredVelocity *= sliding.slidingSpeed;
		}
		else 
		{
			desiredVelocity = GetDesiredHorizontalVelocity ();
		}

		// PermaTransfer keeps adding the platform velocity captured at takeoff. In walking mode
		// its vertical part is dropped.
		if (movingPlatform.enabled && movingPlatform.movementTransfer == MovementTransferOnJump.PermaTransfer)
		{
			desiredVelocity += movement.frameVelocity;

			if(!swimming.swimming && !flying.flying && !climb.climb && !wingsEquipped && !jetpackEquipped)
				desiredVelocity.y = 0;
		}
		
		if (IsGrounded() && !swimming.swimming && !flying.flying && !climb.climb && !wingsEquipped && !jetpackEquipped)
		{
			// Re-aims the horizontal intent along the ground plane while keeping its length, so
			// walking follows slopes.
			desiredVelocity = AdjustGroundVelocityToNormal (desiredVelocity, groundNormal);
		} 
		else if (!swimming.swimming && !flying.flying && !climb.climb && !wingsEquipped && !jetpackEquipped)
		{
			// In airborne walking mode only horizontal control is limited. ApplyGravityAndJumping
			// later replaces velocity.y.
			velocity.y = 0;
		} 
		else if(climb.climb)
		{
			// Checked in priority order, so climbing overrides swimming and flying when more than
			// one flag is set.
			desiredVelocity += Vector3.down * climb.gravity;
		}
		else if(swimming.swimming)
		{
			desiredVelocity += Vector3.down * _swimmingGravity;
		}
		else if(flying.flying)
		{
			desiredVelocity += Vector3.down * _flyingGravity;
		}
		else if(wingsEquipped)
		{
			desiredVelocity += Vector3.down * _flyingWingsGravity;
		}
		else if(jetpackEquipped)
		{
			desiredVelocity += Vector3.down * _flyingWingsGravity;
		}
		
		// Enforce max velocity change
		float maxAcceleration = GetMaxAcceleration(IsGrounded(), swimming.swimming, flying.flying, climb.climb, wingsEquipped, jetpackEquipped) * DT;
		
		Vector3 velocityChangeVector = (desiredVelocity - velocity);
		
		// Scales the change down to the limit while keeping its direction.
		if (velocityChangeVector.sqrMagnitude > maxAcceleration * maxAcceleration)
		{
			velocityChangeVector = velocityChangeVector.normalized * maxAcceleration;
		}
		
		// Grounded with canControl false still applies the change, but GetDirection returns zero,
		// so the character brakes to a stop.
		if (IsGrounded() || canControl || swimming.swimming ||  flying.flying || climb.climb || wingsEquipped || jetpackEquipped)
		{
			velocity += velocityChangeVector;
		}
		
		if (IsGrounded() && !swimming.swimming && !flying.flying && !climb.climb && !wingsEquipped && !jetpackEquipped) // Has to be same as desiredVelocity horizontal calc
		{
			// No upward Y velocity while grounded, to prevent rolling up infinite slopes
			velocity.y = Mathf.Min (velocity.y, 0);
		}
		
		
		return velocity;
	}
	
	/// <summary>
	/// Applies gravity and jump impulses to the velocity from ApplyInputVelocityChange, then clamps
	/// the vertical speed to ±maxFallSpeed.
	/// </summary>
	private Vector3 ApplyGravityAndJumping (Vector3 velocity, float DT)
	{		
		// Calculate moving down gravity
		// Removed allowance for if grounded, because it has been a few frames since you've been grounded.

		float jumpHeight = jumping.autojumping ? 1.1f : _jumpHeight;
		
		// -100 is the "no pending press" value. Any negative time means the press has not been
		// recorded yet.
		if (!inputJump || !canControl) 
		{
			jumping.holdingJumpButton = false;
			jumping.lastButtonDownTime = -100;
		}
		
		// Records only the first frame of a press, so a held button does not keep re-triggering
		// the jump.
		if (inputJump && jumping.lastButtonDownTime < 0 && canControl)
			jumping.lastButtonDownTime = Time.time;
		
		// jumpLeft is written only here, and the autojump request is dropped.
		if(jumping.autojumping && swimming.swimming && _swimmingGravity < 0f && IsGrounded())
		{
			jumping.jumpLeft = jumpHeight;
			jumping.autojumping = false;
		}

		if(IsGrounded() && !swimming.swimming && !flying.flying && !wingsEquipped && !jetpackEquipped)
		{
			// Constant downward pull while grounded keeps the character pressed onto the ground.
			velocity.y -= _gravity * DT;
		}
		else
		{
			float velY = velocity.y;

			float acceleratedY = movement.velocity.y - _gravity * DT;
			
			if(!flying.flying && !climb.climb && !wingsEquipped && !jetpackEquipped)
			{
				// Blends by submersion between a gravity-accelerated fall (dry) and the
				// input-driven value (submerged). Mathf.Lerp clamps the factor to [0,1], so 0.67
				// gives one third gravity result and two thirds input result.
				velocity.y = Mathf.Lerp(acceleratedY, velY, swimming.waterSubmersion);
			}
			
			if (jumping.jumping && jumping.holdingJumpButton)
			{
				// Holding jump cancels gravity for extraHeight divided by the launch speed. With
				// the defaults that is 4.1/9.8 ≈ 0.42 s.
				if (Time.time < jumping.lastStartTime + _jumpExtraHeight / CalculateJumpVerticalSpeed (jumpHeight, _gravity))
				{
					velocity += jumping.jumpDir * _gravity * DT;
				}
			}			
		}
		
		// Jumps are allowed on the ground and in every other mode, so repeated jumps work while
		// swimming, flying or climbing.
		if (IsGrounded() || swimming.swimming || flying.flying || climb.climb || wingsEquipped || jetpackEquipped)
		{
			if(jumping.enabled && canControl)
			{
				// A press within the last 0.1 s counts, which buffers presses made just before
				// landing.
				if((Time.time - jumping.lastButtonDownTime < 0.1) || jumping.autojumping) 
				{
					if(IsGrounded())
						SendMessage("OnJumped", SendMessageOptions.DontRequireReceiver);
	
					grounded = false;
					jumping.jumping = true;
					jumping.lastStartTime = Time.time;
					jumping.lastButtonDownTime = -100;
					jumping.holdingJumpButton = true;
					
					if (TooSteep ())
					{
						// Blends the jump direction toward the surface normal: steepPerpAmount
						// (0.5) on steep ground, perpAmount (0) otherwise.
						jumping.jumpDir = Vector3.Slerp (Vector3.up, groundNormal, jumping.steepPerpAmount);
					}
					else
					{
						jumping.jumpDir = Vector3.Slerp (Vector3.up, groundNormal, jumping.perpAmount);	
					}
						
					velocity.y = 0;
					if(swimming.swimming)
					{
						bool outside = IsJumpFromWater();
						// At the surface, with air above and liquid at the feet, the height and
						// gravity are doubled, giving twice the normal launch speed. Underwater it
						// uses swimmingJumpGravity 3, so height 1.2 gives sqrt(7.2) ≈ 2.7.
						velocity += jumping.jumpDir * CalculateJumpVerticalSpeed (outside ? jumpHeight*2 : jumpHeight, outside ? _gravity * 2f : swimming.swimmingJumpGravity);
					}
					else
					{
						velocity += jumping.jumpDir * CalculateJumpVerticalSpeed (jumpHeight, _gravity);
					}
					
					if (movingPlatform.enabled) 
					{
						if (movingPlatform.movementTransfer == MovementTransferOnJump.InitTransfer
						    || movingPlatform.movementTransfer == MovementTransferOnJump.PermaTransfer) 
						{
							movement.frameVelocity = movingPlatform.platformVelocity;
							velocity += movingPlatform.platformVelocity;
						}
					}

					SendMessage("OnJump", SendMessageOptions.DontRequireReceiver);
				}
				else 
				{
					jumping.holdingJumpButton = false;
				}
			}
			else
			{
				jumping.holdingJumpButton = false;
			}
		}
		
		// An autojump request lasts a single step, whether used or not.
		jumping.autojumping = false;

		// With the default of 80, this bounds both falling and rising speed to 80.
		velocity.y = Mathf.Clamp(velocity.y, -movement.maxFallSpeed, movement.maxFallSpeed);
		
		return velocity;
	}

	private void PlacedBlock(Vector3i placePos)
	{
		// Compares the floored foot voxel of the character with the placed block.
		int x = Mathf.FloorToInt (transform.position.x);
		int y = Mathf.FloorToInt (transform.position.y);
		int z = Mathf.FloorToInt (transform.position.z);

		if(placePos.X == x && placePos.Y == y && placePos.Z == z) // We have issues with autojumps using terrain.setblock
		{
			DoAutojump();
		}
	}

	private void DoAutojump()
	{
		jumping.autojumping = true;
	}

	public virtual void SetInputJump(bool jumping)
	{
		inputJump = jumping;
	}

	/// <summary>
	/// Holds jump input true for one second. A SetInputJump(false) in between is overwritten only
	/// if the coroutine sets true again first; it always ends by setting false.
	/// </summary>
	public virtual void SetInputJumpAuto()
	{
		StartCoroutine (Jump ());
	}

	private IEnumerator Jump()
	{
		inputJump = true;

		yield return new WaitForSeconds (1.0f);

		inputJump = false;
	}

	// Autojump hack
	private void OnControllerColliderHit (ControllerColliderHit hit)
	{
		if (climb.climb)
			return;

		// Autojump against mesh colliders requires that the surface is not tagged Stair, the hit
		// is mostly sideways (|normal.y| < 0.5), the direction is nearly opposite the movement
		// (dot below -0.7), and the hit point is below the floor of the character's y.
		if (jumping.autojump)
		{
			if(hit.transform.tag != "Stair")
			{
				if(Mathf.Abs(hit.normal.y) < 0.5)
				{
					if(Vector3.Dot(hit.normal, GetDirection().normalized) < jumping.autoJumpThreshold )
					{
						if(hit.point.y < Mathf.FloorToInt(transform.position.y))
							jumping.autojumping = true;
					}
				}
			}
		}

		// Keeps the most upward normal among downward-moving hits, so the flattest contact defines
		// the ground.
		if (hit.normal.y > 0 && hit.normal.y > groundNormal.y && hit.moveDirection.y < 0) 
		{
			// If the hit point moved by 0.001 squared or less, last frame's normal is reused.
			// lastHitPoint starts at infinity, so the first hit always counts.
			if ((hit.point - movement.lastHitPoint).sqrMagnitude > 0.001 || lastGroundNormal == Vector3.zero)
			{
				groundNormal = hit.normal;
			}
			else
			{
				groundNormal = lastGroundNormal;
			}

			movingPlatform.hitPlatform = hit.collider.transform;
			movement.hitPoint = hit.point;
			movement.frameVelocity = Vector3.zero;
		}
	}

	/// <summary>
	/// Voxel collision counterpart of OnControllerColliderHit. Any hit with an upward normal
	/// replaces groundNormal without comparing it to earlier hits.
	/// </summary>
	public virtual void OnTerrainColliderHit(TerrainColliderHit hit)
	{
		if (climb.climb)
			return;

		if(debug)
		{
			Debug.Log(string.Format("hit something with normal {0}", hit.normal.ToString()));

			if(hit.overlap)
			{
				Debug.Log("Overlapping " + hit.point + "block type " + hit.block.type.name);
			}
		}

		if (hit.normal.Y > 0)
		{
			groundNormal = (Vector3)hit.normal;
			movement.hitPoint = hit.point;
			movement.frameVelocity = Vector3.zero;
		}

		if(jumping.autojump)
		{
			Vector3i hitNormal = (Vector3i)hit.normal;
			
			// A horizontal normal means a block face is in the way.
			if (hitNormal.X != 0 || hitNormal.Z != 0) // We only want horizontal normals for autojump
			{
				Vector3 moveDir = GetDirection ();
				moveDir.y = 0;

				// With no horizontal input, no autojump is attempted.
				if(moveDir.sqrMagnitude < 0.00001f)
				{
					return;
				}

				moveDir.Normalize();

				TerrainLoader terrain = MasterDatabase.instance.terrain;
				int playerX = Mathf.FloorToInt(transform.position.x);
				int playerY = Mathf.FloorToInt(transform.position.y);
				int playerZ = Mathf.FloorToInt(transform.position.z);

				// Skips the autojump unless the two voxels above the hit block and the voxel two
				// above the feet are free, and the hit block is not above foot level.
				if(terrain.world[hit.voxel.X, hit.voxel.Y + 1, hit.voxel.Z].IsSolid
				|| terrain.world[hit.voxel.X, hit.voxel.Y + 2, hit.voxel.Z].IsSolid
				|| terrain.world[playerX, playerY+2, playerZ].IsSolid
				|| hit.voxel.Y > playerY)
				{
					return;
				}

				// For example, moving +x into a face with normal (-1,0,0) gives -1, which is below
				// -0.7 and triggers. Moving diagonally gives about -0.707, which still triggers.
				float dot = moveDir.x * hitNormal.X + moveDir.z * hitNormal.Z;

				if(hit.normal.Y == 0 && dot < jumping.autoJumpThreshold)
				{
					jumping.autojumping = true;
				}
			}
		}
	}
	
	/// <summary>
	/// For a newly entered platform, waits two physics steps. If the character is still grounded on
	/// that same platform, the velocity is kept; otherwise the platform velocity is subtracted.
	/// </summary>
	private IEnumerator SubtractNewPlatformVelocity ()
	{
		if (movingPlatform.enabled) 
		{
			if (movingPlatform.movementTransfer == MovementTransferOnJump.InitTransfer
			    || movingPlatform.movementTransfer == MovementTransferOnJump.PermaTransfer)
			{
				if (movingPlatform.newPlatform) 
				{
					Transform platform = movingPlatform.activePlatform;
					yield return new WaitForFixedUpdate ();
					yield return new WaitForFixedUpdate ();
					if (IsGrounded() && platform == movingPlatform.activePlatform)
						yield break;
				}

				movement.velocity -= movingPlatform.platformVelocity;
			}
		}
	}
	
	/// <summary>
	/// PermaLocked keeps following the platform even while airborne. The other transfer modes
	/// follow it only while grounded.
	/// </summary>
	private bool MoveWithPlatform ()
	{
		return (movingPlatform.enabled
		        && (IsGrounded() || movingPlatform.movementTransfer == MovementTransferOnJump.PermaLocked)
		        && movingPlatform.activePlatform != null );
	}
	
	/// <summary>
	/// Scales the input direction, including its length, by the speed allowed for that local
	/// direction. A half-length analog input gives half speed.
	/// </summary>
	private Vector3 GetDesiredHorizontalVelocity ()
	{
		// Find desired velocity
		Vector3 desiredLocalDirection = tr.InverseTransformDirection (GetDirection());
		float maxSpeed = MaxSpeedInDirection (desiredLocalDirection);

		Vector3 velocityNormalized = movement.velocity.normalized;
		
		if (IsGrounded ()) 
		{
			// Modify max speed on slopes based on slope speed multiplier curve
			float movementSlopeAngle = Mathf.Asin(velocityNormalized.y) * Mathf.Rad2Deg;
			maxSpeed *= movement.slopeSpeedMultiplier.Evaluate(movementSlopeAngle);
		}
		
		return tr.TransformDirection (desiredLocalDirection * maxSpeed);
	}
	
	/// <summary>
	/// Two cross products turn the horizontal velocity into a vector along the ground plane that
	/// keeps its original length. For example, flat ground with (3,0,0) returns (3,0,0). A zero
	/// input gives zero.
	/// </summary>
	private Vector3 AdjustGroundVelocityToNormal (Vector3 hVelocity, Vector3 groundNormal)
	{
		Vector3 sideways = Vector3.Cross (Vector3.up, hVelocity);
		
		return Vector3.Cross (sideways, groundNormal).normalized * hVelocity.magnitude;
	}
	
	private bool IsGroundedTest()
	{
		// Any normal with y above 0.01 counts, so near-vertical walls still ground the character.
		return (groundNormal.y > 0.01);
	}
	
	/// <summary>
	/// Mode priority matches the other branch chains: climbing, swimming, flying, wings, jetpack,
	/// then ice, ground or air.
	/// </summary>
	private float GetMaxAcceleration (bool grounded, bool swimming, bool flying, bool climbing, bool wingsEquipped, bool jetpackEquipped)
	{	
		if(climbing)
		{
			return movement.maxClimbAcceleration;
		}
		else if (swimming)
		{
			return movement.maxSwimAcceleration;
		}
		else if (flying)
		{
			return movement.maxFlyAcceleration;
		}
		else if (wingsEquipped)
		{
			return movement.maxFlyAcceleration;
		}
		else if (jetpackEquipped)
		{
			return movement.maxFlyAcceleration;
		}
		
		return grounded ? (OnIce() ? movement.maxIceAcceleration : movement.maxGroundAcceleration) : movement.maxAirAcceleration;
	}

	private float CalculateJumpVerticalSpeed (float targetJumpHeight, float gravity)
	{
		// Derived from v² = 2gh. For example, height 1.2 with gravity 40 gives about 9.8, and a
		// zero height gives zero.
		return Mathf.Sqrt (2.0f * targetJumpHeight * gravity);
	}

	private bool IsJumping ()
	{
		return jumping.jumping;
	}
	
	private bool IsSliding ()
	{
		return (IsGrounded () && sliding.enabled && TooSteep ());
	}
	
	private bool IsTouchingCeiling ()
	{
		return ((movement.collisionFlags & CollisionFlags.Above) != 0);
	}
	
	public bool IsGrounded ()
	{
		return grounded;
	}
	
	private bool TooSteep ()
	{
		// With slopeLimit 45 the cutoff is cos 45° ≈ 0.707. A zero groundNormal (no ground hit)
		// also counts as too steep.
		return (groundNormal.y <= Mathf.Cos (characterController.slopeLimit * Mathf.Deg2Rad));
	}
	
	/// <summary>
	/// Uses the input source with the largest magnitude. Ties keep the lower index, and all zero
	/// inputs give zero.
	/// </summary>
	public virtual Vector3 GetDirection ()
	{
		if(!canControl)
		{
			return Vector3.zero;
		}

		float highestSqrMagnitude = 0.0f;
		Vector3 inputMoveDir = Vector3.zero;
		
		foreach(Vector3 moveDir in inputMoveDirection)
		{
			float sqrMagnitude = moveDir.sqrMagnitude;
			
			if(sqrMagnitude > highestSqrMagnitude)
			{
				highestSqrMagnitude = sqrMagnitude;
				inputMoveDir = moveDir;
			}
		}
		
		return inputMoveDir;
	}
	
	private void SetControllabel (bool controllabel)
	{
		canControl = controllabel;
	}
	
	/// <summary>
	/// The speed follows an ellipse with sideways speed on x and forward or backward speed on z.
	/// For example, with forward 3 and sideways 2, a diagonal gives about 2.35 and straight forward
	/// gives 3. The y component matters only for the zero check.
	/// </summary>
	private float MaxSpeedInDirection (Vector3 desiredMovementDirection)
	{
		if (desiredMovementDirection.x == 0 && desiredMovementDirection.y == 0 && desiredMovementDirection.z == 0)
			return 0;
		else
		{
			if(climb.climb)
			{
				return climb.climbSpeed;
			}
			else if(swimming.swimming)
			{
				return _swimmingSpeed;
			}
			else if(flying.flying)
			{
				return _flySpeed;
			}
			else if(wingsEquipped)
			{
				return _flySpeed;
			}
			else if(jetpackEquipped)
			{
				return _flySpeed;
			}

			// Forward versus backward is chosen by the sign of local z; z exactly 0 uses the
			// backward speed.
			zAxisEllipseMultiplier = (desiredMovementDirection.z > 0 ? _maxForwardSpeed : _maxBackwardSpeed) / _maxSidewaySpeed;

			Vector3 temp = new Vector3 (desiredMovementDirection.x, 0, desiredMovementDirection.z / zAxisEllipseMultiplier).normalized;

			float length = new Vector3 (temp.x, 0, temp.z * zAxisEllipseMultiplier).magnitude * _maxSidewaySpeed;

			return length;
		}
	}
	
	/// <summary>
	/// input must be one of the INPUT_ constants (0–3), since the array has four slots.
	/// </summary>
	public virtual void SetInputMoveDirection(int input, Vector3 direction)
	{
		inputMoveDirection[input] = direction;
	}
	
	/// <summary>
	/// Ungrounds the character and clears platform carry, so the next move must find ground again.
	/// </summary>
	private void SetVelocity (Vector3 velocity)
	{
		grounded = false;
		movement.velocity = velocity;
		movement.frameVelocity = Vector3.zero;
	}

	/// <summary>
	/// Looks down through up to three air voxels below the feet. The first non-air block decides,
	/// and ice is identified by its dig sound.
	/// </summary>
	public bool OnIce()
	{
		IWorld terrain = MasterDatabase.instance.terrain.world;
		
		Vector3 floatPos = transform.position;
		
		int x = Mathf.FloorToInt(floatPos.x);
		int y = Mathf.FloorToInt(floatPos.y);
		int z = Mathf.FloorToInt(floatPos.z);
		
		BlockType type = terrain[x, y - 1, z].type;
		
		if (!type.air && type.digSound == BlockType.DigSound.Ice)
			return true;
		
		if(type.air)
		{
			BlockType type2 = terrain[x, y - 2, z].type;
			
			if (!type2.air && type2.digSound == BlockType.DigSound.Ice)
				return true;
			
			if(type2.air)
			{
				BlockType type3 = terrain[x, y - 3, z].type;
				
				if (!type3.air && type3.digSound == BlockType.DigSound.Ice)
					return true;
				else
					return false;
			}
			else
				return false;
		}
		else
			return false;	
	}

	/// <summary>
	/// True when the feet voxel is liquid and the voxel above it is air, meaning the character is
	/// at the surface.
	/// </summary>
	public bool IsJumpFromWater()
	{
		IWorld terrain = MasterDatabase.instance.terrain.world;
		
		Vector3 floatPos = transform.position;
		
		int x = Mathf.FloorToInt(floatPos.x);
		int y = Mathf.FloorToInt(floatPos.y);
		int z = Mathf.FloorToInt(floatPos.z);
		
		BlockType block = terrain[x, y + 1, z].type;
		BlockType block2 = terrain[x, y, z].type;
		
		if (block.air && block2.liquid)
			return true;
		
		return false;
	}

	/// <summary>
	/// A ladder or trap door in the feet voxel, or one voxel above or below it, puts the character
	/// in climbing mode.
	/// </summary>
	public bool IsClimbing()
	{
		IWorld terrain = MasterDatabase.instance.terrain.world;
		
		Vector3 floatPos = transform.position;
		
		int x = Mathf.FloorToInt(floatPos.x);
		int y = Mathf.FloorToInt(floatPos.y);
		int z = Mathf.FloorToInt(floatPos.z);
		
		BlockType block = terrain[x, y, z].type;
		BlockType block2 = terrain[x, y - 1, z].type;
		BlockType block3 = terrain[x, y + 1, z].type;
		
		if (block == BlockTypes.Ladder
		 || block == BlockTypes.MetalLadder
		 || block == BlockTypes.TrapDoor
		 || block == BlockTypes.MetalTrapDoor
		 || block2 == BlockTypes.Ladder
		 || block2 == BlockTypes.MetalLadder
		 || block2 == BlockTypes.TrapDoor
		 || block2 == BlockTypes.MetalTrapDoor
		 || block3 == BlockTypes.Ladder
		 || block3 == BlockTypes.MetalLadder
		 || block3 == BlockTypes.TrapDoor
		 || block3 == BlockTypes.MetalTrapDoor)
			return true;
		
		return false;
	}

	/// <summary>
	/// Uses the environment at the floored position. The height output is ignored.
	/// </summary>
	public bool InSpace()
	{
		TerrainLoader terrain = MasterDatabase.instance.terrain;
		
		Vector3i localVoxelPos = Vector3i.Floor(transform.position);
		
		int height;
		Blocksters.Terrain.SurfaceProperties biome = terrain.world.GetEnvironment(localVoxelPos, out height);

		if(SpaceBiome(biome.biome))
		{
			return true;
		}
		
		return false;
	}

	/// <summary>
	/// Every numbered space biome and the Cloud biome count as space, which switches gravity, jump
	/// height and flying gravity.
	/// </summary>
	public bool SpaceBiome(Blocksters.Terrain.Biome biome)
	{
		switch (biome)
		{
			case Blocksters.Terrain.Biome.Space1:
			case Blocksters.Terrain.Biome.Space2:
			case Blocksters.Terrain.Biome.Space3:
			case Blocksters.Terrain.Biome.Space4:
			case Blocksters.Terrain.Biome.Space5:
			case Blocksters.Terrain.Biome.Space6:
			case Blocksters.Terrain.Biome.Space7:
			case Blocksters.Terrain.Biome.Space8:
			case Blocksters.Terrain.Biome.Space9:
			case Blocksters.Terrain.Biome.Space10:
			case Blocksters.Terrain.Biome.Space11:
			case Blocksters.Terrain.Biome.Space12:
			case Blocksters.Terrain.Biome.Space13:
			case Blocksters.Terrain.Biome.Space14:
			case Blocksters.Terrain.Biome.Space15:
			case Blocksters.Terrain.Biome.Space16:
			case Blocksters.Terrain.Biome.Space17:
			case Blocksters.Terrain.Biome.Space18:
			case Blocksters.Terrain.Biome.Space19:
			case Blocksters.Terrain.Biome.Space20:
			case Blocksters.Terrain.Biome.Space21:
			case Blocksters.Terrain.Biome.Space22:
			case Blocksters.Terrain.Biome.Space23:
			case Blocksters.Terrain.Biome.Cloud:
				return true;
				
			default:
				return false;
		}
	}

	/// <summary>
	/// gravity, spaceGravity and maxFallSpeed are properties with protected setters, so Unity's
	/// inspector does not serialize them and only the constructor sets them here.
	/// </summary>
	[System.Serializable]
	public class CharacterMotorMovement
	{
		public CharacterMotorMovement()
		{
			gravity = 40;
			spaceGravity = 8f;
			maxFallSpeed = 80;
		}

		public float gravity { get; protected set; }
		public float spaceGravity { get; protected set; }

		// We will keep track of the character's current velocity,
		public Vector3 velocity;

		[System.NonSerialized]
		public CollisionFlags collisionFlags;

		public float maxFallSpeed { get; protected set; }

		// Forward speed
		public float maxForwardSpeed = 3.0f;

		// Sideways speed
		public float maxSidewaysSpeed = 2.0f;

		// Backwards speed
		public float maxBackwardsSpeed = 2.0f;

		// Curve for multiplying speed based on slope (negative = downwards)
		public AnimationCurve slopeSpeedMultiplier = new AnimationCurve(new Keyframe(-90,1), new Keyframe(0,1), new Keyframe(90,0));

		// How fast does the character change speeds?  Higher is faster.
		public float maxGroundAcceleration = 30.0f;
		/// <summary>
		/// A much lower acceleration than the ground value of 30, so speed changes slowly on ice.
		/// </summary>
		public float maxIceAcceleration = 2.0f;
		public float maxAirAcceleration = 20.0f;
		public float maxSwimAcceleration = 20.0f;
		public float maxFlyAcceleration = 20.0f;
		public float maxClimbAcceleration = 20.0f;

		// This is used to keep track of the character's movement on the platform
		[System.NonSerialized]
		public Vector3 frameVelocity = Vector3.zero;
		
		[System.NonSerialized]
		public Vector3 hitPoint = Vector3.zero;
		
		/// <summary>
		/// Starts at infinity so the first collision always counts as a new contact.
		/// </summary>
		[System.NonSerialized]
		public Vector3 lastHitPoint = new Vector3(Mathf.Infinity, 0, 0);
	}

	[System.Serializable]
	public class CharacterMotorJumping
	{
		// Can the character jump?
		public bool enabled = true;

		// Should we just jump if we bump into the block before us
		public bool autojump = true;

		// Can we jump under water?
		public bool jumpUnderwater = true;

		// Treshold to trigger autojump
		// dot product (-1 to 1)
		public float autoJumpThreshold = -0.7f;

		/// <summary>
		/// Request flag set by collisions or a placed block, and consumed by the next
		/// ApplyGravityAndJumping.
		/// </summary>
		public bool autojumping;
		
		// How high do we jump when tapping the jump button?
		public float baseHeight = 1.2f;
		
		// Like baseHeight, but for space
		public float spaceBaseHeight = 2.4f;
		
		// How much extra height do we gain while holding the jump button?
		public float extraHeight = 4.1f;
		
		// Like extraHeight, but for space
		public float spaceExtraHeight = 6.1f;

		// How much does the character jump out perpendicular to the surface on walkable surfaces?
		// 0 means a fully vertical jump and 1 fully perpendicular.
		public float perpAmount = 0;
		
		// How much does the character jump out perpendicular to the surface on too steep surfaces?
		// 1 means the jump direction will match the surface normal.
		public float steepPerpAmount = 0.5f;

		/// <summary>
		/// Written only by the underwater autojump branch.
		/// </summary>
		[System.NonSerialized]
		public float jumpLeft = 0;
		
		// Are we jumping? (Initiated with jump button and not grounded yet)
		[System.NonSerialized]
		public bool jumping = false;
		
		/// <summary>
		/// Cleared when jump is released or something blocks the rise, which ends the extra-height
		/// boost.
		/// </summary>
		[System.NonSerialized]
		public bool holdingJumpButton = false;

		// the time we jumped at (Used to determine for how long to apply extra jump power after jumping.)
		[System.NonSerialized]
		public float lastStartTime = 0;

		/// <summary>
		/// -100 means no press is pending, which keeps the 0.1 s buffer check from firing.
		/// </summary>
		[System.NonSerialized]
		public float lastButtonDownTime = -100f;

		/// <summary>
		/// Direction used both for the launch impulse and for the extra-height push.
		/// </summary>
		[System.NonSerialized]
		public Vector3 jumpDir = Vector3.up;
	}
	
	[System.Serializable]
	public class CharacterMotorMovingPlatform
	{
		/// <summary>
		/// Transform hit during the current move. A change from activePlatform switches platforms.
		/// </summary>
		[System.NonSerialized]
		public Transform hitPlatform;

		[System.NonSerialized]
		public Transform activePlatform;

		/// <summary>
		/// Character position in the platform's local space, saved after each move so the next
		/// frame can compute displacement.
		/// </summary>
		[System.NonSerialized]
		public Vector3 activeLocalPoint;

		[System.NonSerialized]
		public Vector3 activeGlobalPoint;

		[System.NonSerialized]
		public Quaternion activeLocalRotation;

		[System.NonSerialized]
		public Quaternion activeGlobalRotation;

		/// <summary>
		/// Platform matrix recorded at the moment the platform became active.
		/// </summary>
		[System.NonSerialized]
		public Matrix4x4 lastMatrix;

		[System.NonSerialized]
		public Vector3 platformVelocity;

		/// <summary>
		/// Marks a platform entered during this move, so SubtractNewPlatformVelocity waits before
		/// deciding.
		/// </summary>
		[System.NonSerialized]
		public bool newPlatform;
		
		public bool enabled = true;

		/// <summary>
		/// Default PermaTransfer adds the platform velocity at jumps and keeps adding it while
		/// airborne.
		/// </summary>
		public MovementTransferOnJump movementTransfer = MovementTransferOnJump.PermaTransfer;
	}
	
	[System.Serializable]
	public class CharacterMotorSwimming
	{
		public bool swimming;
		public bool isBoat;
		public bool headUnderwater;
		/// <summary>
		/// Ranges from 0 out of water to 1 with the head under, and is used as the blend factor for
		/// vertical speed.
		/// </summary>
		public float waterSubmersion;

		public float swimmingSpeed = 5f;
		/// <summary>
		/// Negative, so the desired swim velocity drifts upward at 0.3.
		/// </summary>
		public float gravity = -0.3f;

		public float inWaterOffsetY = 0.2f;
		public float inWaterOffsetYUpper = 0.5f;

		/// <summary>
		/// Gravity used for the underwater jump launch; the surface jump uses doubled normal
		/// gravity instead.
		/// </summary>
		public float swimmingJumpGravity = 3f;
	}
	
	[System.Serializable]
	public class CharacterFlying
	{
		public bool flying;

		public float flySpeed = 5f;
		/// <summary>
		/// Positive, so flying drifts downward at 0.3, or 8 in space, unless Creative mode zeroes
		/// it.
		/// </summary>
		public float gravity = 0.3f;
		public float gravitySpace = 8f;
	}
	
	[System.Serializable]
	public class CharacterClimbing
	{
		public bool climb;
		
		public float climbSpeed = 5f;
		/// <summary>
		/// Downward drift added to the desired velocity while on a ladder.
		/// </summary>
		public float gravity = 0.3f;
	}

	[System.Serializable]
	public class CharacterMotorSliding
	{
		// Does the character slide on too steep surfaces?
		public bool enabled = true;

		// How fast does the character slide on steep surfaces?
		public float slidingSpeed = 15.0f;

		// How much can the player control the sliding direction?
		// If the value is 0.5 the player can slide sideways with half the speed of the downwards sliding speed.
		public float sidewaysControl = 1.0f;

		// How much can the player influence the sliding speed?
		// If the value is 0.5 the player can speed the sliding up to 150% or slow it down to 50%.
		public float speedControl = 0.4f;
	}
	
	/// <summary>
	/// Read by MoveWithPlatform, at jump takeoff, on losing ground and in
	/// SubtractNewPlatformVelocity.
	/// </summary>
	public enum MovementTransferOnJump 
	{
		None,						// The jump is not affected by velocity of floor at all.
		InitTransfer, 				// Jump gets its initial velocity from the floor, then gradualy comes to a stop.
		PermaTransfer, 				// Jump gets its initial velocity from the floor, and keeps that velocity until landing.
		PermaLocked					// Jump is relative to the movement of the last touched floor and will move together with that floor.
	}
}
