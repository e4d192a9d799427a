/*
 * Drives an AI creature each frame through patrolling with a random wander, chasing the player, or
 * fleeing. Patrol starts a chase or flight only when the player is near and roughly ahead; Chase
 * and RunScared drop back to Patrolling once the player is out of range, and swap with each other
 * as health crosses ScaredThreshold. All movement goes through moveTowards.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(CharacterMotor))]
[RequireComponent(typeof(Health))]
public class FollowController : MonoBehaviour
{
	public enum EnemyState {Patrolling, Chasing, Scared}
	
	CharacterMotor motor;
	
	public Transform player;
	public EnemyState state;
	
	private Transform myTransform;
	
	private Health health;
	
	public float ScaredThreshold = 0.33f;
	public float rotationSpeed = 20.0f;
	
	int viewDistance = 10;
	
	void Start() 
	{
		motor = GetComponent<CharacterMotor>();
		myTransform = transform;
		
		BroadcastMessage("SetSpeed", 1, SendMessageOptions.DontRequireReceiver);
		
		health = GetComponent<Health>();
	}
	
	void moveTowards(Vector3 direction)
	{
		// At 60 fps the factor is 20 × 0.016 ≈ 0.32, so each frame closes about a third of the
		// turn; the next line then keeps only the yaw.
		transform.rotation = Quaternion.Slerp(
			transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
		transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
		
		motor.SetInputMoveDirection(CharacterMotor.INPUT_AI, direction);
	}
	
	void Patrol()
	{
		BroadcastMessage("Scared",  false);
		
		Vector3 playerDir = player.position - myTransform.position;
		playerDir.y = 0;
		
		// The player counts as seen within 10 horizontal units and where the dot product with
		// forward exceeds 0.2, a cone of roughly 78° to either side.
		if(playerDir.sqrMagnitude < viewDistance*viewDistance && Vector3.Dot(playerDir.normalized, myTransform.forward) > 0.2f)
		{
			if(health.curHealth/health.maxHealth < ScaredThreshold)
			{
				state = EnemyState.Scared;
			} else
			{
				state = EnemyState.Chasing;
			}
		} else
		{
			// Wander in a general direction
			
			Vector3 direction = new Vector3(
					 UnityEngine.Random.Range(-0.05f, 0.05f),
					 0,
					 UnityEngine.Random.Range(-0.05f, 0.05f)) + motor.GetDirection();
			
			// Jitter added to the motor's current direction gives a slow random drift; normalizing
			// only above length 1 keeps the input at most full speed.
			if(direction.sqrMagnitude > 1)
			{
				direction.Normalize();
			}
			
			moveTowards(direction);
		}
	}
	
	void Chase()
	{
		BroadcastMessage("Scared",  false);
		
		Vector3 dir = player.position - myTransform.position;
		dir.y = 0;
		
		if(dir.sqrMagnitude > viewDistance*viewDistance)
		{
			state = EnemyState.Patrolling;
		} else
		{
			// At exactly the threshold neither Chase nor RunScared switches, because both tests
			// are strict.
			if(health.curHealth < health.maxHealth*ScaredThreshold)
			{
				state = EnemyState.Scared;
			} else
			{
				moveTowards(dir.normalized);
			}
		}
	}
	
	void RunScared()
	{
		BroadcastMessage("Scared",  true);
		
		Vector3 dir = player.position - myTransform.position;
		dir.y = 0;
		
		if(dir.sqrMagnitude > viewDistance*viewDistance)
		{
			state = EnemyState.Patrolling;
		} else
		{
			if(health.curHealth > health.maxHealth*ScaredThreshold)
			{
				state = EnemyState.Chasing;
			} else
			{
				// The same 'wander'
				Vector3 direction = new Vector3(
					 UnityEngine.Random.Range(-0.05f, 0.05f),
					 0,
					 UnityEngine.Random.Range(-0.05f, 0.05f)) + motor.GetDirection();
				
				// Negating the player direction plus jitter steers away from the player with a
				// slight wobble.
				moveTowards(-(dir+direction).normalized);
			}
		}
	}
	
	void Update() {
		switch(state) {
		case EnemyState.Patrolling:
			Patrol();
			break;
 
		case EnemyState.Chasing:
			Chase();
			break;
			
		case EnemyState.Scared:
			RunScared();
			break;
		}
	}
}
