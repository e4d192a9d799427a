/*
 * While enabled, drops meteors near the player at random intervals between meteorFrequencyMin and
 * meteorFrequencyMax. ThunderUpdate picks each interval, starts DoSkyMeteor without waiting for
 * it, then waits through a pause-aware helper. DoSkyMeteor rolls one speed and size shared by the
 * whole wave and spawns one, two or three meteors depending on the world mode. SpawnMeteor places
 * each meteor above the player and passes flight and damage settings to its Homing component.
 * Nothing spawns unless Start found the player.
 */
using UnityEngine;
using System.Collections;
using Blocksters.Terrain.chunk;

public class Meteor : MonoBehaviour
{
    public GameObject meteorPrefab;

    public float meteorFrequencyMin = 15.0f;
    public float meteorFrequencyMax = 30.0f;

    public float meteorMinSpeed = 7.0f;
    public float meteorMaxSpeed = 13.0f;

    public float meteorMinSize = 3.0f;
    public float meteorMaxSize = 6.0f;

    public float meteorDamage = 250.0f;
    public float meteorSpread = 40.0f;

    private float meteorSize;
    private float meteorSpeed;

    private Transform player;
    private float thunderFrequency;

    protected InvBaseItem meteorItem;

    // Use this for initialization
    void Start()
    {
        // Cached once; SpawnMeteor does nothing while this is null.
        player = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>();
        meteorItem = InvDatabase.FindByName("Meteor");
    }

    public void OnEnable()
    {
        StartCoroutine(ThunderUpdate());
    }

    public void OnDisable()
    {
        // Stops ThunderUpdate and any wave in progress; OnEnable restarts the loop with a fresh
        // interval.
        StopAllCoroutines();
    }

    private IEnumerator ThunderUpdate()
    {
        while (true)
        {
            thunderFrequency = Random.Range(meteorFrequencyMin, meteorFrequencyMax);

            StartCoroutine(DoSkyMeteor());

            yield return StartCoroutine(Helper.WaitForSecondsWithPause(thunderFrequency));
        }
    }

    private IEnumerator DoSkyMeteor()
    {
        meteorSpeed = Random.Range(meteorMinSpeed, meteorMaxSpeed);
        meteorSize = Random.Range(meteorMinSize, meteorMaxSize);

        // Damage scales with size: with the defaults, size 4 gives 250 * 4 = 1000, doubled to 2000
        // in Adventure mode.
        float damage = meteorDamage * meteorSize;
        if (TerrainLoader.Mode == WorldMode.Adventure)
        {
            damage *= 2;
        }

        // The explosion radius is twice the size, so size 4 gives radius 8. Every mode gets this
        // meteor; Challenge adds one more and Adventure two more, all with identical settings.
        SpawnMeteor(meteorPrefab, gameObject, meteorItem, meteorSize, meteorSpeed, meteorSize * 2.0f, damage, false);

        if (TerrainLoader.Mode == WorldMode.Challenge)
        {
            SpawnMeteor(meteorPrefab, gameObject, meteorItem, meteorSize, meteorSpeed, meteorSize * 2.0f, damage, false);
        }
        else if (TerrainLoader.Mode == WorldMode.Adventure)
        {
            SpawnMeteor(meteorPrefab, gameObject, meteorItem, meteorSize, meteorSpeed, meteorSize * 2.0f, damage, false);
            SpawnMeteor(meteorPrefab, gameObject, meteorItem, meteorSize, meteorSpeed, meteorSize * 2.0f, damage, false);
        }

        yield return new WaitForEndOfFrame();
    }

    public void SpawnMeteor(GameObject meteorPrefab, GameObject user, InvBaseItem meteorItem, float size, float flySpeed, float explosionRadius, float damage, bool cantHitPlayer)
    {
        if (player != null)
        {
            // A random direction on the unit circle scaled to 0-10, so meteors start within 10
            // units horizontally of the player and 50 units above.
            Vector3 randomCirclePos = Random.insideUnitCircle.normalized * Random.Range(0.0f, 10.0f);

            Vector3 skyPos = new Vector3(randomCirclePos.x, 50, randomCirclePos.y) + player.position;
            // Euler(90,0,0) turns the meteor's forward axis straight down; the next two Rotate
            // calls act in local space, spinning it about that axis and tilting it by up to
            // meteorSpread degrees.
            GameObject meteor = GameObject.Instantiate(meteorPrefab, skyPos, Quaternion.Euler(90.0f, 0.0f, 0.0f)) as GameObject;
            meteor.transform.localScale = new Vector3(size, size, size);
            meteor.transform.Rotate(0.0f, 0.0f, Random.Range(0, 360));
            meteor.transform.Rotate(0.0f, Random.Range(-meteorSpread, meteorSpread), 0.0f);

            Homing homeScript = meteor.GetComponent<Homing>();
            // The prefab must carry a Homing component; its hitEffect is also spawned at the
            // meteor's starting position.
            GameObject.Instantiate(homeScript.hitEffect, meteor.transform.position, meteor.transform.rotation);
            homeScript.InitSettings(null, user, flySpeed, 0.0f, explosionRadius, damage, cantHitPlayer, false, meteorItem, 30.0f, false, false);
        }
    }

}
