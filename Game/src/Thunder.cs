/*
 * While enabled, runs a loop of lightning strikes. Each cycle picks a flash length and a wait,
 * spawns a bolt near the player, and fades the sky material's _ThunderColor alpha up and down. It
 * can also run a weaker fade on the ground materials taken from dayTimeManager. The flash
 * coroutines read thunderLength every frame, so it holds steady only because the next cycle starts
 * after the wait. Disabling stops every coroutine and zeroes the alpha so that no material stays
 * lit.
 */
using System.Collections;
using UnityEngine;

public class Thunder : MonoBehaviour
{
	public DayTimeManager dayTimeManager;

	public Material skyMaterial;

	public float thunderFrequencyMin = 15f;

	public float thunderFrequencyMax = 30f;

	public float thunderLengthMin = 0.1f;

	public float thunderLengthMax = 0.3f;

	public bool enableGroundThunder;

	public float groundThunderPower = 0.1f;

	public AudioClip[] lightningSound;

	public GameObject thunderSound;

	public Color thunderColor;

	public GameObject[] lightningBolts;

	private float thunderLength;

	private float thunderFrequency;

	private Transform player;

	private AudioSource thunderSource;

	private void Start()
	{
		thunderSource = thunderSound.GetComponent<AudioSource>();
		// OnEnable runs before Start, so on the first enable the first flash begins while player
		// is still null and spawns no bolt.
		player = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>();
	}

	public void OnEnable()
	{
		StartCoroutine(ThunderUpdate());
	}

	public void OnDisable()
	{
		// Stopping mid-flash would leave the alpha partway up, which is why it is reset below.
		StopAllCoroutines();
		Color value = thunderColor;
		value.a = 0f;
		skyMaterial.SetColor("_ThunderColor", value);
		Material[] groundMaterials = dayTimeManager.groundMaterials;
		foreach (Material material in groundMaterials)
		{
			material.SetColor("_ThunderColor", value);
		}
	}

	private IEnumerator ThunderUpdate()
	{
		while (true)
		{
			thunderLength = Random.Range(thunderLengthMin, thunderLengthMax);
			thunderFrequency = Random.Range(thunderFrequencyMin, thunderFrequencyMax);
			StartCoroutine(DoSkyThunder());
			if (enableGroundThunder)
			{
				StartCoroutine(DoGroundThunder());
			}
			yield return StartCoroutine(Helper.WaitForSecondsWithPause(thunderFrequency));
		}
	}

	private IEnumerator DoGroundThunder()
	{
		Color col = thunderColor;
		col.a = 0f;
		foreach (Material mat in dayTimeManager.groundMaterials)
		{
			mat.SetColor("_ThunderColor", col);
		}
		float time = 0f;
		while (time < thunderLength)
		{
			time += Time.deltaTime;
			// Ramps up to groundThunderPower over thunderLength. For example, a length of 0.2 and
			// a power of 0.1 give an alpha of 0.05 at 0.1 seconds.
			col.a = Mathf.InverseLerp(0f, thunderLength, time) * groundThunderPower;
			foreach (Material mat2 in dayTimeManager.groundMaterials)
			{
				mat2.SetColor("_ThunderColor", col);
			}
			yield return 0;
		}
		col.a = groundThunderPower;
		float time2 = 0f;
		while (time2 < thunderLength)
		{
			time2 += Time.deltaTime;
			col.a = Mathf.InverseLerp(thunderLength, 0f, time2) * groundThunderPower;
			foreach (Material mat3 in dayTimeManager.groundMaterials)
			{
				mat3.SetColor("_ThunderColor", col);
			}
			yield return 0;
		}
		col.a = 0f;
		foreach (Material mat4 in dayTimeManager.groundMaterials)
		{
			mat4.SetColor("_ThunderColor", col);
		}
		yield return new WaitForSeconds(1f);
	}

	private IEnumerator DoSkyThunder()
	{
		if (player != null)
		{
			// A random horizontal direction at a distance of 230 to 300 units from the player,
			// placed 100 units above the player's height.
			Vector3 vector = Random.insideUnitCircle.normalized * Random.Range(230f, 300f);
			Vector3 position = new Vector3(vector.x, 100f, vector.y) + player.position;
			Object.Instantiate(lightningBolts[Random.Range(0, lightningBolts.Length)], position, default(Quaternion));
		}
		Color col = thunderColor;
		col.a = 0f;
		skyMaterial.SetColor("_ThunderColor", col);
		float time = 0f;
		while (time < thunderLength)
		{
			time += Time.deltaTime;
			col.a = Mathf.InverseLerp(0f, thunderLength, time);
			skyMaterial.SetColor("_ThunderColor", col);
			yield return 0;
		}
		col.a = 1f;
		float time2 = 0f;
		while (time2 < thunderLength)
		{
			time2 += Time.deltaTime;
			col.a = Mathf.InverseLerp(thunderLength, 0f, time2);
			skyMaterial.SetColor("_ThunderColor", col);
			yield return 0;
		}
		col.a = 0f;
		skyMaterial.SetColor("_ThunderColor", col);
		// The clip plays one second after the flash ends, and not at all while NGUITools.mute is
		// set.
		yield return new WaitForSeconds(1f);
		if (!NGUITools.mute)
		{
			thunderSource.PlayOneShot(lightningSound[Random.Range(0, lightningSound.Length)]);
		}
	}
}
