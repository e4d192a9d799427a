/*
 * Moves an object under gravity through an AABBCharacterController each frame, unless the
 * controller is disabled or the game is paused. Friction depends on whether the block under its
 * floored position is liquid and on which sides it collided. Velocity is re-derived from the
 * distance actually moved, so collisions cancel blocked motion before friction is applied.
 */
using Blocksters.Terrain.chunk;
using UnityEngine;
using Blocksters;
using Blocksters.Terrain;

[RequireComponent(typeof(AABBCharacterController))]
[AddComponentMenu("Physics/Item Motor")]
public class FireballMotor : MonoBehaviour
{


	public TerrainLoader terrainLoader;
	
	public bool grounded;
	public bool inWater;
		

	Transform tr;
	AABBCharacterController controller;

	private const float BASE_FPS = 60;
	
	public float gravity = 9.8f;
	public float waterGravity = -2;
	
	public Vector3 velocity = Vector3.zero;
	
	public float groundFriction = 0.1f;
	public float waterFriction = 0.3f;
	public float airFriction = 0.001f;

	void Start()
	{
		tr = transform;
		controller = GetComponent<AABBCharacterController>();
		
		// When no loader is assigned, it is taken from the object tagged Terrain.
		if(terrainLoader == null)  {
			var terrain = GameObject.FindGameObjectWithTag("Terrain");
			terrainLoader = terrain.GetComponent<TerrainLoader>();
		}
	}
	
	// Update is called once per frame
	void Update () {


		if(!controller.enabled || Inventory.isPaused) {
			return;
		}
			
		var block = terrainLoader.world[Mathf.FloorToInt(tr.position.x),Mathf.FloorToInt(tr.position.y),Mathf.FloorToInt(tr.position.z)];
			
		inWater = block.IsLiquid;
			
		// waterGravity is negative, so in liquid the subtraction below becomes an upward
		// acceleration of 2 units per second squared.
		float gravityForUse = inWater ? waterGravity : gravity;

		velocity += Vector3.up * -gravityForUse  * Time.deltaTime;
							
		var prev = tr.position;

		CollisionFlags collisionFlags = controller.Move(velocity * Time.deltaTime);
							
		Vector3 curPosition = tr.position;
							
		velocity = (curPosition - prev) / Time.deltaTime;
							
		var friction = Vector3.zero;
		
		grounded = false;

		if(inWater) {

			// Friction is scaled by BASE_FPS * deltaTime, which is 1 at 60 frames per second and 2
			// at 30. At 60 fps, waterFriction 0.3 removes 30% of the velocity each frame.
			friction += -velocity * waterFriction * (BASE_FPS * Time.deltaTime); 

		} else {
			friction += -velocity * airFriction * (BASE_FPS * Time.deltaTime);
		}

		if(collisionFlags != CollisionFlags.None) {
			
			if((collisionFlags & CollisionFlags.CollidedBelow) != 0) {

				grounded = true;

				friction += new Vector3(-velocity.x, 0, -velocity.z) * groundFriction * (BASE_FPS * Time.deltaTime);

			} else if((collisionFlags & CollisionFlags.CollidedAbove) != 0) {
								
				friction += new Vector3(-velocity.x, 0, -velocity.z) * groundFriction * (BASE_FPS * Time.deltaTime);
								
			} else {

				// A side-only hit damps all three axes, while floor and ceiling contacts damp only
				// horizontal motion. For example, grounded in air at 60 fps, x velocity 1 loses
				// 0.001 + 0.1 and becomes 0.899.
				friction += new Vector3(-velocity.x, -velocity.y, -velocity.z) * groundFriction * (BASE_FPS * Time.deltaTime);

			}
		}
							
		if(velocity.sqrMagnitude > friction.sqrMagnitude) { // not moving backwards by friction
				velocity += friction; 
		} else {
			velocity = Vector3.zero;
		}

			
	}
		
		
		
}
