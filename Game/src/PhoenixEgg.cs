/*
 * Runs an egg whose flame sprite fills over time. Once timeBeforeDamage has passed, the egg
 * damages its own PhoenixEggHealth every second. Spawn waits out any pause, force-spawns a Phoenix
 * at the egg's truncated position with mobLevel, then removes the egg with an optional revive
 * effect.
 */
using System.Collections;
using Blocksters.Terrain.chunk;
using Blocksters.MathLib;
using UnityEngine;

public class PhoenixEgg : MonoBehaviour
{
    public int mobLevel = 1;
    private MOBManagement manager;
	
	public float timeBeforeDamage = 60f;
	private PhoenixEggHealth eggEh;
	public float damage = 250f;
	private float currentTime;
	public UIFilledSprite flameSprite;
	
	public GameObject spawnEffect;
	public GameObject reviveEffect;
	
	void Start()
	{
		currentTime = 0;
		eggEh = gameObject.GetComponent<PhoenixEggHealth>();
		StartCoroutine(Damage());
		
		// Needs an object tagged MOBManager that holds a MOBManagement, which Spawn uses.
		manager = GameObject.FindGameObjectWithTag("MOBManager").GetComponent<MOBManagement>();
		
		if (spawnEffect != null) 
		{
			GameObject effGameObject = (GameObject)Instantiate(spawnEffect, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
			effGameObject.transform.parent = gameObject.transform;
		}
	}
	
	public void InitSpawn(){
		StartCoroutine(Spawn());
	}

	public IEnumerator Spawn()
	{
		// Checks the inventory pause flag once per frame and spawns only after it clears.
		while(Inventory.isPaused){
			yield return new WaitForEndOfFrame();
		}
		
		MOBTypes mobId = Helper.ParseEnum<MOBTypes>("Phoenix");
		manager.ForceSpawn(new Vector3i((int)transform.position.x, (int)transform.position.y, (int)transform.position.z), mobId, -1, null, new Quaternion(), mobLevel);
		Destroy();
	}
	
	public void Destroy()
	{
		if (reviveEffect != null) 
		{
			GameObject effGameObject = (GameObject)Instantiate(reviveEffect, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
		}
		 
		Destroy(gameObject);
	}
	
	void Update()
	{
		currentTime += Time.deltaTime;
		// The fill rises from 0 to 1 over timeBeforeDamage and keeps rising past 1 after that.
		float fillSize = currentTime / timeBeforeDamage;

		if(fillSize <= 0) fillSize = 0;

		flameSprite.fillAmount = fillSize;
	}
	
	private IEnumerator Damage()
	{
		while(true){
			// Checked once per second. The negative amount goes through Attacked, so the egg's
			// matching effects change it.
			if(eggEh != null && currentTime > timeBeforeDamage){
				eggEh.Attacked(-damage, null, null, InvEffect.Identifier.NormalDamage);
			}
			
			yield return new WaitForSeconds(1f);
		}
	}
}
