/*
 * Shows status particle objects from countdown timers. Touching certain blocks or calling
 * SetParticles sets a countdown, Update lowers it each frame, and the matching object stays active
 * while its countdown is above zero. Entering a water block turns on the bubbles.
 */
using Blocksters.Terrain.chunk;

using UnityEngine;
using Blocksters.Terrain;

public class IfTouch : MonoBehaviour
{
	public enum MagicParticles{
		Lighting,
		Magic
	}

	public TerrainCharacterController controller;
	public TerrainNavigator motor;
	public GameObject fire;
	public GameObject bubbles;
	public GameObject poison;
	public GameObject electricity;
	public GameObject magic;

	/// <summary>
	/// Countdowns in seconds for fire, poison, electricity and magic, in that order; each is
	/// clamped at zero.
	/// </summary>
	private float delta = 0;
	private float delta2 = 0;
	private float delta3 = 0;
	private float delta4 = 0;

	void Start()
	{
		controller.OnTouching += OnFire;
		motor.EnterBlock += HeadEnterBlock;
	}

	void Update()
	{
		delta-= Time.deltaTime;
		if(delta <= 0)
		{
			delta = 0;
		}
		fire.SetActive(delta > 0);

		delta2-= Time.deltaTime;
		if(delta2 <= 0)
		{
			delta2 = 0;
		}
		poison.SetActive(delta2 > 0);

		delta3-= Time.deltaTime;
		if(delta3 <= 0)
		{
			delta3 = 0;
		}
		electricity.SetActive(delta3 > 0);

		delta4-= Time.deltaTime;
		if(delta4 <= 0)
		{
			delta4 = 0;
		}
		magic.SetActive(delta4 > 0);
	}

	public void SetParticles( MagicParticles magicParticles)
	{
		if(magicParticles == MagicParticles.Lighting)
			delta3 = 10;
		else if(magicParticles == MagicParticles.Magic)
			delta4 = 10;
	}


	public void OnFire( Block block ) {
		BlockType type = block.type;

		// Outside pixel mode, acid or a burning block sets the fire timer to 5 seconds and cactus
		// or mushroom blocks set poison; touching again resets the timer rather than adding to it.
		if( TerrainLoader.Mode != WorldMode.Pixel )
		{ if (type == BlockTypes.Acid || type.IsOnFire(block.data) ) { delta = 5; }
		if (type == BlockTypes.Cactus || type == BlockTypes.Mushroom || type == BlockTypes.MushroomTrunk) { delta2 = 5; } }
	}

	private void HeadEnterBlock( Block block ) {
		bubbles.SetActive( block.type == BlockTypes.Water );
	}
}
