using UnityEngine;
using Blocksters.Terrain.collider;

public class FallCheck : MonoBehaviour 
{
	public CharacterMotor motor;
	protected PlayerHealth health;

	void Start()
	{
		motor = motor ?? GetComponent<CharacterMotor>();
		health = GameObject.FindWithTag("Player").GetComponent<PlayerHealth>();
	}

	private void OnTerrainColliderHit(TerrainColliderHit hit)
	{
		// Only the object the player is currently mounted on reports falls, using its own vertical
		// velocity, when it meets the ground below it while in the air.
		if (PlayerMounted.mounted == gameObject && !motor.IsGrounded() && hit.normal.Y > 0)
		{
			health.FallCheck(motor.movement.velocity.y);
		}
	}
}
