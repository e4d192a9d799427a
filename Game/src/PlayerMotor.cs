/*
 * Each enable sets water gravity from the world mode. Survival and Hardcore use their own values,
 * Creative also sets swimming and flying speeds, and other modes keep the motor's settings.
 */
using UnityEngine;
using Blocksters.Terrain.chunk;

[RequireComponent(typeof(TerrainCharacterController))]
[RequireComponent(typeof(CharacterController))]
[AddComponentMenu("Character/Player Motor")]
public class PlayerMotor : CharacterMotor {

	/// <summary>
	/// Creative water gravity has no initializer, so it is zero unless set in the Inspector.
	/// </summary>
	public float creativeWaterGravity;
	public float survivalWaterGravity = 1.0f;
	public float hardcoreWaterGravity = 1.5f;

	public float creativeSwimmingSpeed = 8.0f;
	public float creativeFlyingSpeed = 15.0f;

	protected override void OnEnable() {
		base.OnEnable();
		if(TerrainLoader.Mode == WorldMode.Survival) {
			swimming.gravity = survivalWaterGravity;
		} else if(TerrainLoader.Mode == WorldMode.Hardcore) {
			swimming.gravity = hardcoreWaterGravity;
		} else if(TerrainLoader.Mode == WorldMode.Creative) {
			swimming.gravity = creativeWaterGravity;
			swimming.swimmingSpeed = creativeSwimmingSpeed;
            flying.flySpeed = creativeFlyingSpeed;
		}
	}
}
