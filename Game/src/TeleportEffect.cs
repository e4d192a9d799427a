/*
 * Plays a timed teleport sequence. It locks input and the cursor, makes the player unhittable,
 * shakes the screen and fades to black. Partway through it runs the supplied move, either loading
 * a world and respawning or respawning at a spawn point. It then restores control and raises the
 * static OnTeleport event. StartEffect spawns the visual with a random sound at a given transform
 * and is also called on its own for other objects. isActive stays true for the whole sequence.
 */
using System;
using System.Collections;
using UnityEngine;
using Blocksters.Terrain;

public class TeleportEffect : MonoBehaviour
{
	public GUIShaking guiShaking;
	
	public Transform player;
	
	public GameObject soundSource;
	protected AudioSource spellSound;
	
	public AudioClip[] teleportSounds;
	
	public GameObject teleportEffect;
	
	public delegate void WorldTeleportAction();
	public static event WorldTeleportAction OnTeleport;
	
	private GameObject effect;
	
	public bool isActive { get; private set; }
	
	void Awake() {

		spellSound = soundSource.GetComponent<AudioSource>();
	}
	
	public void StartEffect(Transform location) {

		// Each instance keeps only one effect object, so a new call removes the previous one.
		if (effect != null) {
			Destroy(effect);
		}
		
		effect = (GameObject)Instantiate(teleportEffect,
				new Vector3(location.position.x, 
					location.position.y-0.5f,
					location.position.z),
					location.rotation);
		
		
		effect.transform.parent = location;
		if(!NGUITools.mute) {
			spellSound.clip = teleportSounds[UnityEngine.Random.Range(0,teleportSounds.Length)];
			spellSound.Play();
		}
	}
	
	public void Activate(string world) {
		StartCoroutine(_Activate(delegate{
			MasterDatabase.instance.terrain.LoadWorld(world);
			player.SendMessage("Respawn");
		}));
	}
	
	public void Activate(SpawnPoint bed) {

		StartCoroutine(_Activate(delegate{
			player.SendMessage("RespawnAt", bed);
		}));
	}
	
	/// <summary>
	/// Timeline from the start of the sequence: the move runs at 1.5 s; the shake stops and
	/// Hittable is sent at 2 s; OnTeleport fires and input returns at 3 s; the effect is removed
	/// and isActive is cleared at 4 s.
	/// </summary>
	private IEnumerator _Activate(Action TeleportAction) {
		
		Inventory.allowInput = false;
		Inventory.Instance.motor.enabled = false;
		UICustomCursor.current.Locked = true;
		UICustomCursor.current.Visible = false;
		
		
		isActive = true;
		StartEffect(player);
		PlayerMounted.UnMount();
		
		PlayerHealth health = player.GetComponent<PlayerHealth>();
		health.hittable = false;
		
		yield return new WaitForSeconds(1.0f);
		
		guiShaking.enabled = true;
		guiShaking.shake = true;
		Fade.DoFade(Color.black, 0.5f, 0.5f, 1f, null);
		yield return new WaitForSeconds(0.5f);
		TeleportAction();
		
		yield return new WaitForSeconds(0.5f);
		guiShaking.shake = false;
		guiShaking.enabled = false;
		player.SendMessage("Hittable", SendMessageOptions.DontRequireReceiver);

		yield return new WaitForSeconds(1.0f);
		
		if(OnTeleport != null)
			OnTeleport();
		
		Inventory.allowInput = true;
		Inventory.Instance.motor.enabled = true;
		UICustomCursor.current.Locked = true;
		UICustomCursor.current.Visible = false;
		
		yield return new WaitForSeconds(1.0f);
		Destroy(effect);
		isActive = false;
	}
}
