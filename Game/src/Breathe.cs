using UnityEngine;
using Blocksters.Terrain;
using chunk = Blocksters.Terrain.chunk;

/// <summary>
/// Sets the breath regen rate from the block the head is in and the last biome, and hurts health
/// while breath is empty.
/// </summary>
public class Breathe:ModifyAttributeRegenBasis{
	public CharacterAttributeScaled health;	// Health attribute, needs to be set in the inspector
	public CharacterMotor characterMotor;	// CharacterMotor Component, needs to be in the inspector
	public TerrainNavigator motor;			// TerrainNavigator componant is needed from the editor
	public InvEquipment equipment;			// InvEquipment needs to be set in the inspector
	public float airBreathAdj = 3f;			// How fast the player breath regenerates in the air
	public float liquidBreathAdj = -1f;		// How fast the player breath regenerates in the liquid
	public float solidBreathAdj = -5f;		// How fast the player breath regenerates in the sold (NOTE: May need to be looked at)
	public float spaceBreathAdj = -0.5f;	// How fast the player breath regenerates in space
	public float drownDamage = 30; // Drown damage

	private chunk.Block lastEnteredBlock;
	private Biome lastEnteredBiome;
	public GameObject crashedPrefab;

	//Used to generate the rate of players breath
	public float _breathRegen{
		get{
			// In space the space stat and spaceBreathAdj replace the normal air values; equipment
			// may change either.
			return equipment.ApplyStats(LastBiomeSpace() ? InvStat.Identifier.SpaceBreathRegen : InvStat.Identifier.BreathRegen, LastBiomeSpace() ? spaceBreathAdj : airBreathAdj);
		}
	}

	//Used to generate the rate of players water breath
	public float _waterBreathRegen{
		get{
			return equipment.ApplyStats(InvStat.Identifier.WaterBreathRegen, liquidBreathAdj);
		}
	
	}

	public override void Activate(){
		motor.EnterBlock += HeadEnterBlock;		// Constantly talks to TerrainNavigator to know where the player is entering blocks
		motor.EnterBiome += HeadEnterBiome;		// Constantly talks to TerrainNavigator to know where the player is entering biomes
		equipment.RefreshEquipment += UpdateRate;	// Constantly talks to InvEquipment
		(attribute as CharacterAttributeScaled).OnValueChanged += CheckBreath;
		// Base activation comes after the handlers are attached.
		base.Activate ();							// Called to make sure the rest of the function works properly
	}

	//Breath is updated everytime the RefreshEquipment is called in the InvEquipment
	public void UpdateRate(){

		// All four liquids share the water rate, so lava and acid drain breath like water.
		if(lastEnteredBlock.type == chunk.BlockTypes.Water || lastEnteredBlock.type == chunk.BlockTypes.Lava || lastEnteredBlock.type == chunk.BlockTypes.Swamp || lastEnteredBlock.type == chunk.BlockTypes.Acid){
		//checks if the player has entered a block with liquid behind it
			basis.maxValue = _waterBreathRegen;
		}
		else if(lastEnteredBlock.IsSolid){
		//Checks to see if the player has entered a block that is solid
			basis.maxValue = solidBreathAdj;
		}
		else {
		//else it would just be the normal airbreath regeneration rate
			basis.maxValue = _breathRegen;
		}
	}

	//Constantly called and used for above function it tells where we are and sets it to lastEnteredBlock
	void HeadEnterBlock(chunk.Block block){	
		// UpdateRate reads lastEnteredBlock, so it must be set before the call.
		lastEnteredBlock = block;
		UpdateRate ();
	}

	//Used to tell where we last entered a biome and sets it to lastEnteredBiome
	void HeadEnterBiome(Biome biome){
		lastEnteredBiome = biome;
		UpdateRate ();
	}

	//Used to check to see if lastEnteredBiome is in space
	bool LastBiomeSpace(){	//Check if the last Entered Biome is space
		if(characterMotor.SpaceBiome(lastEnteredBiome)){
			return true;
		}
		return false;
	}

	void CheckBreath(float adj) {
		if ((attribute as CharacterAttributeScaled).value <= 0) {
			// Flat damage per breath change, not scaled by how far below zero breath is.
			health.value -= drownDamage;
		}
	}

	void FadeIn() {
		Fade.DoFade (Color.black, .5f, crashedPrefab);
	}

	void FadeOut() {
		GameObject [] fades = GameObject.FindGameObjectsWithTag("Fade");
		foreach (GameObject fade in fades) {
			Fade f = fade.GetComponent<Fade>();
			f.FadeBack(.5f);
		} 
	}
}
