/*
 * Picks the player's ambient music every two seconds: battle music when a living registered boss
 * is within bossMusicDistance, otherwise a random clip for the biome at the player's position,
 * with spots inside the underground band treated as caves. One AudioSource carries every track,
 * and FadeNextClip, StartPlayer and StopPlayer change its volume and clip. These coroutines are
 * started by name so a pending fade-out can be cancelled with StopCoroutine before a new track
 * begins. Bosses add and remove themselves from bossList, and either mute flag fades the music
 * out.
 */
using Blocksters.Terrain;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BackgroundSoundController : MonoBehaviour {

    public TerrainLoader terrain;

    [System.Serializable]
    public class SoundSet
    {
        public AudioClip[] backgroundSounds;
    }

    public AudioClip[] bossSounds;
    /// <summary>
    /// Indexed by the integer value of the biome, so it needs an entry for each Biome value that
    /// can come up, Cave included.
    /// </summary>
    public SoundSet[] biomes;
    private Biome previousBiome;
    public AudioSource backgroundSoundsSource;
    public bool bossNear;
    private bool bossMusicPlaying;
    private string previousTrackName;

    private float maxBackgroundVolume = .2f;
    public float fadeSpeed = 0.1f;

    public float bossMusicDistance = 50f;

    public HashSet<GameObject> bossList = new HashSet<GameObject>();

    public void SetMusicVolume (float volume )
    {
        // A setting of 1 gives 0.2, the default cap; the volume changes at once, and later
        // fade-ins climb to this cap.
        maxBackgroundVolume = volume * 0.2f;
        backgroundSoundsSource.volume = maxBackgroundVolume;
    }

    void Start () {
        StartCoroutine(SoundUpdate());
    }

    public GameObject closestBoss(Vector3 position)
    {
        GameObject closest = null;
        // The starting zero never decides alone: the !closest test makes the first living boss the
        // initial candidate.
        float closestDistSqr = 0;

        foreach (var boss in bossList)
        {
            var bossHealth = boss.GetComponent<Health>();
            // Dead bosses are skipped; a boss with no Health component still counts.
            if (bossHealth && bossHealth.IsDead()) continue;

            var candidateDistSqr = (boss.transform.position - position).sqrMagnitude;
            if (candidateDistSqr < closestDistSqr || !closest)
            {
                closest = boss;
                closestDistSqr = candidateDistSqr;
            }
        }

        return closest;
    }

    IEnumerator SoundUpdate () {
        while (true) {
            yield return new WaitForSeconds(2f);
            var boss = closestBoss(transform.position);
            // Squared distances avoid a square root: with the default 50, a boss is near within a
            // squared distance of 2500.
            bossNear = boss && (boss.transform.position - transform.position).sqrMagnitude < bossMusicDistance * bossMusicDistance;
            if (!NGUITools.mute && !GameSettings.backSoundsMute) {
                if (!bossNear) {
                    Vector3i pos = Vector3i.Floor(gameObject.transform.position);
                    int surface;
                    var props = terrain.world.GetEnvironment(pos, out surface);
                    var under = terrain.world[pos];

                    var biome = props.biome;
                    // Example: with height 30 and depth -20, a spot 5 below the surface gives -5,
                    // which is below 20 and above -20, so cave sounds play.
                    if (pos.Y - surface < props.height - 10 && pos.Y - surface > props.depth)
                    {
                        biome = Biome.Cave;
                    }

                    // Leaving boss range fades the boss track out; a biome track follows once the
                    // source stops or the biome changes.
                    if (bossMusicPlaying)
                    {
                        StartCoroutine("StopPlayer");
                        bossMusicPlaying = false;
                    }

                    if(previousBiome != biome || !backgroundSoundsSource.isPlaying) {
                        previousBiome = biome;

                        SoundSet soundSet = biomes[(int)biome];
                        if (soundSet.backgroundSounds.Length > 0) {
                            AudioClip clip = soundSet.backgroundSounds[Random.Range(0, soundSet.backgroundSounds.Length)];

                            // A random pick equal to the playing track leaves it running, though
                            // previousBiome has already been updated.
                            if (previousTrackName != clip.name || (previousTrackName == clip.name && !backgroundSoundsSource.isPlaying)) {
                                previousTrackName = clip.name;

                                // Cancels a fade-out still running so it cannot stop the clip
                                // started next.
                                StopCoroutine("StopPlayer");
                                if (backgroundSoundsSource.isPlaying)
                                {
                                    StartCoroutine("FadeNextClip", clip);
                                }
                                else
                                {
                                    StartCoroutine("StartPlayer", clip);
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (bossSounds.Length > 0 && !bossMusicPlaying)
                    {
                                StopCoroutine("StopPlayer");
                        StartCoroutine("FadeNextClip", bossSounds[Random.Range(0, bossSounds.Length)]);
                        bossMusicPlaying = true;
                    }
                }
            }
            else {
                // Repeats every tick while muted, fading the source down and then stopping it.
                StartCoroutine("StopPlayer");
            }
        }
    }

    IEnumerator FadeNextClip (AudioClip clip) {
        while (backgroundSoundsSource.volume > 0.01f) {
            backgroundSoundsSource.volume -= Time.deltaTime * fadeSpeed;
            yield return new WaitForEndOfFrame();
        }
        backgroundSoundsSource.Stop();
        yield return new WaitForEndOfFrame();
        backgroundSoundsSource.clip = clip;
        backgroundSoundsSource.Play();

        while (backgroundSoundsSource.volume < maxBackgroundVolume) {
            backgroundSoundsSource.volume += Time.deltaTime * fadeSpeed;
            yield return new WaitForEndOfFrame();
        }
        yield return new WaitForEndOfFrame();
    }

   IEnumerator StartPlayer (AudioClip clip) {

        backgroundSoundsSource.volume = 0;
        backgroundSoundsSource.clip = clip;
        backgroundSoundsSource.Play();
        while (backgroundSoundsSource.volume < maxBackgroundVolume) {
            backgroundSoundsSource.volume += Time.deltaTime * fadeSpeed;
            yield return new WaitForEndOfFrame();
        }
        yield return new WaitForEndOfFrame();
    }

    IEnumerator StopPlayer ()
    {
        while (backgroundSoundsSource.volume > 0.01f) {
            backgroundSoundsSource.volume -= Time.deltaTime * 0.1f;
            yield return new WaitForEndOfFrame();
        }
        backgroundSoundsSource.Stop();
        yield return new WaitForEndOfFrame();
    }
}
