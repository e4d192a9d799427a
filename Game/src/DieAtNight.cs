/*
 * Burns a mob when the light at its block falls outside a per-channel range. Once a second the
 * coroutine reads the block at its position and mixes the block light with the current sun colour.
 * If any channel is out of range while the mob is alive and the game is unpaused, it attaches a
 * fire effect once and applies damage; otherwise the effect is destroyed.
 */
using UnityEngine;
using System.Collections;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using Blocksters.MathLib;

public class DieAtNight: MonoBehaviour {
	private IWorld world;
	private DayTimeManager timeManager;
	public GameObject fireEffect;
	private GameObject burnEffect;
	private Health eh;
	private BehaviourController controller;
	public Color32 MinLight = new Color32 (0, 0, 0, 255);
	public Color32 MaxLight = new Color32 (255, 255, 255, 255);
	public float damage = 10f;
	
	void Start () {
		world = GameObject.FindGameObjectWithTag ("Terrain").GetComponent<TerrainLoader> ().world;
		timeManager = GameObject.Find ("DaynightCycleMobile").GetComponent<DayTimeManager> ();
		controller = gameObject.GetComponent<BehaviourController> ();
		eh = gameObject.GetComponent<Health>();
		
		StartCoroutine (CustomUpdate());
	}

	private IEnumerator CustomUpdate() {
		while(true) {
			Vector3i voxel = Vector3i.Floor (transform.position);
			Block block = world [voxel];
			
			BlockLight bllight = block.light;				
			Color32 light = toRGB (bllight);
			if (!InRange(MinLight, MaxLight, light) && !eh.IsDead() && !Inventory.isPaused) {
            	BurnMob();
			} else {
				StopBurn();
			}
			yield return new WaitForSeconds(1);
		}
	}
   
	void BurnMob() {
		if (burnEffect == null) {
			burnEffect = (GameObject) Instantiate (fireEffect, transform.position, transform.rotation);
			burnEffect.transform.parent = transform;
		}
		eh.Attacked (-damage, null, null, InvEffect.Identifier.NormalDamage);
	}

	void StopBurn() {
		Destroy (burnEffect);
	}

	private Color32 toRGB(BlockLight light) {
		Color c = timeManager.realSun;
		// Block light plus sunlight weighted by sky light, times 16 into a byte, capped at 255; e.g. R 3 with no
		// sky gives 48.
		return new Color32((byte) Mathf.Min(255f, (light.R + c.r * light.S) * 16f),
		(byte) Mathf.Min(255f, (light.G + c.g * light.S) * 16f),
		(byte) Mathf.Min(255f, (light.B + c.b * light.S) * 16f), 255);
	}
	
	/// <summary>
	/// The range may wrap: when min exceeds max, the accepted band runs through both ends, so min
	/// 200 and max 50 accept 220 and 30 but reject 100.
	/// </summary>
	private bool InRange(float min, float max, float value) {
		if (min <= max) {
			return value >= min && value <= max;
		} else {
			return value >= min || value <= max;
		}
	}
	
	/// <summary>
	/// All three colour channels must pass and alpha is ignored, so the defaults of 0 and 255
	/// accept any light.
	/// </summary>
	public bool InRange(Color32 minLight, Color32 maxLight, Color32 light) {
		return InRange (minLight.r, maxLight.r, light.r) && InRange (minLight.g, maxLight.g, light.g) && InRange (minLight.b, maxLight.b, light.b);
	}
}
