/*
 * Arrow that teleports. Hitting an enemy pulls it to two units in front of the player. Hitting the
 * ground moves the player to the impact point, raised by half a unit, with an effect attached to
 * the player. The arrow destroys itself in both cases.
 */
using UnityEngine;

public class TeleportArrow : Arrow
{
	protected override void StartHitEnemy(GameObject target, Transform location)
	{
		base.StartHitEnemy(target,location);
		
		target.transform.position = player.position + player.forward*2;
		
		Destroy(gameObject);
	}
	
	protected override void StartHitGround(GameObject target, Transform location)
	{
		AudioSource.PlayClipAtPoint(audio.clip, location.position);
		
		GameObject teleportEffectTemp = (GameObject)Instantiate(hitEffect, 	new Vector3(player.position.x, 
																	player.position.y-0.5f,
																	player.position.z),
																	Quaternion.identity);
		teleportEffectTemp.transform.parent = player.transform;
		
		// must be transform
		player.transform.position = new Vector3(	location.position.x, 
													location.position.y + 0.5f,
													location.position.z);
		Destroy(gameObject);
	}
}
