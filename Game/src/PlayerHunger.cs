/*
 * Drains hunger and turns starvation into health loss. Activate hooks CheckHunger to the hunger
 * attribute and picks a negative regen base by world mode. After that, any hunger change at or
 * below zero costs drownDamage health.
 */
using UnityEngine;

public class PlayerHunger : ModifyAttributeRegenBasis {
	public CharacterAttributeScaled health;
	public CharacterAttributeRegen hungerRegen;
	public float hungerBaseRegenValue = -0.05f;
	public float hungerSurvivalRegenValue = -0.075f;
	public float hungerHardcoreRegenValue = -0.1f;
    public float drownDamage = 5;

	public override void Activate() {
		(attribute as CharacterAttributeScaled).OnValueChanged += CheckHunger;
		base.Activate();

        // Hardcore drains fastest (-0.1), Survival next (-0.075), and all other modes use -0.05.
        if(TerrainLoader.Mode == Blocksters.Terrain.chunk.WorldMode.Hardcore) {
            hungerRegen.baseMaxValue = hungerHardcoreRegenValue;
        } else if(TerrainLoader.Mode == Blocksters.Terrain.chunk.WorldMode.Survival) {
            hungerRegen.baseMaxValue = hungerSurvivalRegenValue;
        } else {
			hungerRegen.baseMaxValue = hungerBaseRegenValue;
		}
	}

	void CheckHunger(float adj) {
		// Each hunger change event while hunger is at or below zero subtracts drownDamage, 5 by
		// default.
		if ((attribute as CharacterAttributeScaled).value <= 0) {
			health.value -= drownDamage;
		}
	}
}
