using UnityEngine;
using Blocksters.Terrain.chunk;

/// <summary>
/// Animation and physics behavior for blocks or items.
/// </summary>
[RequireComponent(typeof(AABBCharacterController))]
[AddComponentMenu("Physics/Item Motor")]
public class ItemMotor : MonoBehaviour
{
    //For jumping items plus other features.

    /// <summary>
    /// Standard FPS on which friction and gravity should be calibrated.
    /// </summary>
    private const float BASE_FPS = 60f;
    /// <summary>
    /// For problem fixing.
    /// </summary>
    public TerrainLoader terrainLoader;
    /// <summary>
    /// Flag is grounded.
    /// </summary>
    public bool grounded;
    /// <summary>
    /// Flag is in water.
    /// </summary>
    public bool inWater;
    /// <summary>
    /// Flag is in join object.
    /// </summary>
    public ItemMotor joinedObject;
    /// <summary>
    /// Gravity of explosion.
    /// </summary>
    public float gravity = 9.8f;
    /// <summary>
    /// Gravity of explosion in water.
    /// </summary>
    public float waterGravity = -2f;
    /// <summary>
    /// Velocity vector.
    /// </summary>
    public Vector3 velocity = Vector3.zero;

    /// <summary>
    /// Speed past which a collision stops the item for good; zero or less turns this off.
    /// </summary>
    public float stickyVelocity;
    /// <summary>
    /// Friction while rolling on ground.
    /// </summary>
    public float groundFriction = 0.1f;
    /// <summary>
    /// Friction while rolling in water.
    /// </summary>
    public float waterFriction = 0.3f;
    /// <summary>
    /// Air friction.
    /// </summary>
    public float airFriction = 0.001f;
    /// <summary>
    /// Parameter for speed modification of joined object.
    /// </summary>
    public float joinedObjectVelocityModifier = 0.5f;
    /// <summary>
    /// Max distance for joining to some object.
    /// </summary>
    public float maxDistance = 3f;
    /// <summary>
    /// Parameter for speed modification on bounce.
    /// </summary>
    public float elasticity = 0.5f;
    /// <summary>
    /// Transform.
    /// </summary>
    private Transform tr;
    /// <summary>
    /// Character controller.
    /// </summary>
    private AABBCharacterController controller;

    /// <summary>
    /// Start in first frame after Awake.
    /// </summary>
    void Start()
    {
        tr = transform;
        controller = GetComponent<AABBCharacterController>();
        if (terrainLoader == null)
        { 
            var terrainGo = GameObject.FindGameObjectWithTag("Terrain");
            terrainLoader = terrainGo.GetComponent<TerrainLoader>();
        }
    }
	
    /// <summary>
    /// Moves the item every frame.
    /// </summary>
    void Update()
    {
        if (!controller.enabled || Inventory.isPaused)
        {
            return;
        }
        // Reads the block at the item's floored position to choose between water and air physics.
        var b = terrainLoader.world[Mathf.FloorToInt(tr.position.x), Mathf.FloorToInt(tr.position.y), Mathf.FloorToInt(tr.position.z)];
        inWater = b.IsLiquid;
        // waterGravity is negative, so the item rises in water.
        var gr = inWater ? waterGravity : gravity;
        if (joinedObject == null)
        {
            velocity = velocity - Vector3.up * gr * Time.deltaTime;
        }
        else
        {
            // A pull toward the joined object of one unit per second squared; the modifier and
            // distance fields are not read here.
            var vel = (joinedObject.gameObject.transform.position - transform.position).normalized * Time.deltaTime;
            velocity = velocity + vel;

            velocity = velocity - Vector3.up * gr * Time.deltaTime;
        }
        var oldPosition = tr.position;
        var flags = controller.Move(velocity * Time.deltaTime);
        var newPosition = tr.position;
        // Velocity is rebuilt from the real movement, so a blocked axis loses its speed here.
        velocity = (newPosition - oldPosition) / Time.deltaTime;
        var ev = Vector3.zero;
        grounded = false;
        if (inWater)
        {
            // Friction is scaled by BASE_FPS times deltaTime, so it matches its per-frame value at
            // 60 FPS.
            ev += -velocity * waterFriction * (BASE_FPS * Time.deltaTime);
        }
        else
        {
            ev += -velocity * airFriction * (BASE_FPS * Time.deltaTime);
        }
        if (flags != CollisionFlags.None)
        {
            var j = velocity.sqrMagnitude;
            var k = stickyVelocity * stickyVelocity;
            // A groundFriction of 1 or more stops the item on any contact. The item also stops
            // when a hit comes faster than stickyVelocity. After that the motor is turned off and
            // does not run again.
            if (groundFriction >= 1 || (j > k && k > 0))
            {
                velocity = Vector3.zero;
                controller.enabled = false;
                enabled = false;
                return;
            }
            if ((flags & CollisionFlags.CollidedBelow) != 0)
            {
                grounded = true;
                ev += new Vector3(-velocity.x, 0f, -velocity.z) * groundFriction * (BASE_FPS * Time.deltaTime);
            }
            else if ((flags & CollisionFlags.CollidedAbove) != 0)
            {
                ev += new Vector3(-velocity.x, 0f, -velocity.z) * groundFriction * (BASE_FPS * Time.deltaTime);
            }
            else
            {
                // A side-only hit slows all three axes, the vertical one included.
                ev = ev + new Vector3(-velocity.x, -velocity.y, -velocity.z) * groundFriction * (BASE_FPS * Time.deltaTime);
            }
        }
        // When friction would overshoot and reverse the motion, the item stops instead.
        if (velocity.sqrMagnitude > ev.sqrMagnitude)
        {
            velocity = velocity + ev;
        }
        else
        {
            velocity = Vector3.zero;
        }
    }
}
