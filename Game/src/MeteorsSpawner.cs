/*
 * Produces periodic lightning: at random intervals it spawns a bolt far from the player and
 * flashes the sky material's _ThunderColor alpha up and back down. It can do the same on every
 * ground material of the DayTimeManager, scaled by groundThunderPower. ThunderUpdate rolls a
 * shared thunderLength and interval each cycle, starts the flash coroutines without waiting, then
 * waits through a pause-aware helper. The flash coroutines read the thunderLength field rather
 * than a copy. OnDisable stops everything and resets every alpha to zero so no material stays lit.
 */
using UnityEngine;
using System.Collections;

public class MeteorsSpawner : MonoBehaviour
{
    public DayTimeManager dayTimeManager;
    public Material skyMaterial;
    public bool enableGroundThunder;
    public AudioClip[] lightningSound;

    public GameObject thunderSound;
    public Color thunderColor;
    public GameObject[] lightningBolts;

    public float thunderFrequencyMin = 15.0f;
    public float thunderFrequencyMax = 30.0f;

    public float thunderLengthMin = 0.1f;
    public float thunderLengthMax = 0.3f;

    public float groundThunderPower = 0.1f;

    private float thunderLength;
    private float thunderFrequency;

    private Transform player;
    private AudioSource thunderSource;

    // Use this for initialization
    void Start()
    {
        // thunderSound must carry an AudioSource; DoSkyThunder plays a random lightning clip
        // through it after each flash.
        thunderSource = thunderSound.GetComponent<AudioSource>();
        player = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>();
    }

    public void OnEnable()
    {
        StartCoroutine(ThunderUpdate());
    }

    public void OnDisable()
    {
        StopAllCoroutines();

        // Alpha zero means no flash; without this reset, a flash cut short by disabling would
        // leave the materials tinted.
        Color col = thunderColor;
        col.a = 0.0f;
        skyMaterial.SetColor("_ThunderColor", col);
        foreach (Material mat in dayTimeManager.groundMaterials)
        {
            mat.SetColor("_ThunderColor", col);
        }
    }

    private IEnumerator ThunderUpdate()
    {
        while (true)
        {
            // With the defaults each half of a flash lasts 0.1-0.3 s, so a full flash takes
            // 0.2-0.6 s.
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
        col.a = 0.0f;
        foreach (Material mat in dayTimeManager.groundMaterials)
        {
            mat.SetColor("_ThunderColor", col);
        }

        float time = 0.0f;

        // Ramp up: alpha is time / thunderLength * groundThunderPower, so with power 0.1 and
        // length 0.2, alpha is 0.05 at time 0.1. InverseLerp clamps, so an overshooting last frame
        // still gives the full power.
        while (time < thunderLength)
        {
            time += Time.deltaTime;

            col.a = Mathf.InverseLerp(0.0f, thunderLength, time) * groundThunderPower;

            foreach (Material mat in dayTimeManager.groundMaterials)
            {
                mat.SetColor("_ThunderColor", col);
            }

            yield return 0;
        }

        col.a = groundThunderPower;

        time = 0.0f;

        while (time < thunderLength)
        {
            time += Time.deltaTime;

            // With the bounds reversed, InverseLerp falls from 1 to 0 as time grows, which fades
            // the tint back out.
            col.a = Mathf.InverseLerp(thunderLength, 0.0f, time) * groundThunderPower;

            foreach (Material mat in dayTimeManager.groundMaterials)
            {
                mat.SetColor("_ThunderColor", col);
            }

            yield return 0;
        }

        col.a = 0.0f;
        foreach (Material mat in dayTimeManager.groundMaterials)
        {
            mat.SetColor("_ThunderColor", col);
        }

        yield return new WaitForSeconds(1.0f);
    }

    private IEnumerator DoSkyThunder()
    {
        if (player != null)
        {
            // The bolt appears 230-300 units away horizontally and 100 units above the player;
            // without a player the bolt is skipped but the flash still runs.
            Vector3 randomCirclePos = Random.insideUnitCircle.normalized * Random.Range(230.0f, 300.0f);

            Vector3 skyPos = new Vector3(randomCirclePos.x, 100, randomCirclePos.y) + player.position;
            GameObject.Instantiate(lightningBolts[Random.Range(0, lightningBolts.Length)], skyPos, new Quaternion(0, 0, 0, 0));
        }

        Color col = thunderColor;
        col.a = 0.0f;
        skyMaterial.SetColor("_ThunderColor", col);

        float time = 0.0f;

        while (time < thunderLength)
        {
            time += Time.deltaTime;

            col.a = Mathf.InverseLerp(0.0f, thunderLength, time);
            skyMaterial.SetColor("_ThunderColor", col);

            yield return 0;
        }

        col.a = 1.0f;

        time = 0.0f;

        while (time < thunderLength)
        {
            time += Time.deltaTime;

            col.a = Mathf.InverseLerp(thunderLength, 0.0f, time);
            skyMaterial.SetColor("_ThunderColor", col);

            yield return 0;
        }

        col.a = 0.0f;
        skyMaterial.SetColor("_ThunderColor", col);

        // The clip plays one second after the flash ends, and only while NGUITools.mute is off.
        yield return new WaitForSeconds(1.0f);

        if (!NGUITools.mute)
        {
            thunderSource.PlayOneShot(lightningSound[Random.Range(0, lightningSound.Length)]);
        }
    }
}
