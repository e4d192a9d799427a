/*
 * Plays player audio: footstep clips chosen by the material of the block underfoot, climbing
 * steps, a jump sound, and underwater and splash sounds. Awake caches the AudioSource components
 * of the two water GameObjects, which the water handlers and the jump check later read. Start
 * subscribes to PlayerMounted.OnMounted, paired with the unsubscribe in OnDisable, and installs a
 * footstep delegate as the camera effect's bob step callback. Every path that plays a sound checks
 * NGUITools.mute first, while stopping ignores it.
 */
using UnityEngine;
using Blocksters.Terrain.chunk;

public class PlayerSoundController : MonoBehaviour {
    public TerrainLoader terrain;
    public CharacterMotor motor;
    public CameraEffect cameraEffect;
    public WalkSounds walkSounds;
    public AudioClip jumpSound;

    //Walking 
    public AudioSource walkSoundsSource;
    //Swimming
    public GameObject waterSoundsSource;
    //Splash
    public GameObject waterSplashSoundSource;
    /// <summary>
    /// Cached in Awake from the swimming and splash GameObjects.
    /// </summary>
    AudioSource waterSound;
    AudioSource splashSound;
    public float audioStepLength = 0.3f;

    GameObject player;

    private void Awake()
    {
        player = this.gameObject;

        waterSound = waterSoundsSource.GetComponent<AudioSource>();
        splashSound = waterSplashSoundSource.GetComponent<AudioSource>();
    }

    private void OnDisable()
    {
        //unsubscribe from the event
        PlayerMounted.OnMounted -= MountCheck;
    }

    /// <summary>
    /// Stops the underwater sound only when the mounted object is tagged Vehicle and its name is
    /// exactly one of the two boat clone names; other vehicles leave it playing.
    /// </summary>
    private void MountCheck(GameObject obj)
    {
        if (obj.CompareTag("Vehicle"))
        {
            if (obj.name == "Boat(Clone)" || obj.name == "VikingBoat(Clone)")
            {
                Debug.Log("Player mointing on ship in water, stop underwater");
                waterSound.Stop();
            }
        }
    }

    void Start () {
        //subscribe to the event
        PlayerMounted.OnMounted += MountCheck;

        // Runs on each camera bob step: floors the player position to block coordinates and reads
        // the block one below, e.g. y 5.2 floors to 5 so block y 4 is read, while y -0.3 floors to
        // -1 and reads -2.
        cameraEffect.BobStepCallback = delegate() {
            IWorld world = terrain.world;

            var position = player.transform.position;
            int x = Mathf.FloorToInt(position.x);
            int y = Mathf.FloorToInt(position.y);
            int z = Mathf.FloorToInt(position.z);
            BlockType block = world[x, y - 1, z].type;
            
            // Ground steps need the motor grounded and the block solid or diggable. The first
            // digSound that matches and has at least one clip plays; a matching surface with an
            // empty array plays nothing. Random.Range with int bounds excludes the upper bound, so
            // it always yields a valid index.
            if (!NGUITools.mute && motor.grounded && (block.solid || block.diggable)) {
                if (block.digSound == BlockType.DigSound.Grass && walkSounds.grassStep.Length > 0) {
                    walkSoundsSource.PlayOneShot (walkSounds.grassStep [Random.Range (0, walkSounds.grassStep.Length)]);
                } else if (block.digSound == BlockType.DigSound.Dirt && walkSounds.dirtStep.Length > 0) {
                    walkSoundsSource.PlayOneShot (walkSounds.dirtStep [Random.Range (0, walkSounds.dirtStep.Length)]);
                } else if (block.digSound == BlockType.DigSound.Stone && walkSounds.stoneStep.Length > 0) {
                    walkSoundsSource.PlayOneShot (walkSounds.stoneStep [Random.Range (0, walkSounds.stoneStep.Length)]);
                } else if (block.digSound == BlockType.DigSound.Sand && walkSounds.sandStep.Length > 0) {
                    walkSoundsSource.PlayOneShot (walkSounds.sandStep [Random.Range (0, walkSounds.sandStep.Length)]);
                } else if (block.digSound == BlockType.DigSound.Wood && walkSounds.woodStep.Length > 0) {
                    walkSoundsSource.PlayOneShot (walkSounds.woodStep [Random.Range (0, walkSounds.woodStep.Length)]);
                } else if (block.digSound == BlockType.DigSound.Snow && walkSounds.snowStep.Length > 0) {
                    walkSoundsSource.PlayOneShot (walkSounds.snowStep [Random.Range (0, walkSounds.snowStep.Length)]);
                } else if (block.digSound == BlockType.DigSound.Glass && walkSounds.glassStep.Length > 0) {
                    walkSoundsSource.PlayOneShot (walkSounds.glassStep [Random.Range (0, walkSounds.glassStep.Length)]);
                } else if (block.digSound == BlockType.DigSound.Ice && walkSounds.iceStep.Length > 0) {
                    walkSoundsSource.PlayOneShot (walkSounds.iceStep [Random.Range (0, walkSounds.iceStep.Length)]);
                } else if (block.digSound == BlockType.DigSound.Iron && walkSounds.ironStep.Length > 0) {
                    walkSoundsSource.PlayOneShot (walkSounds.ironStep [Random.Range (0, walkSounds.ironStep.Length)]);
                }
            } else if (!NGUITools.mute && !motor.grounded && motor.climb.climb && walkSounds.climbStep.Length > 0) {//climbing
                walkSoundsSource.PlayOneShot(walkSounds.climbStep[Random.Range(0, walkSounds.climbStep.Length)]);
            }
        };
    }

    void OnEnterWater() {
        // The splash is skipped if the underwater sound is already playing.
        if (!NGUITools.mute && (!waterSound.isPlaying)) {
            splashSound.Play();
        }
    }

    /// <summary>
    /// Stops both sounds regardless of mute.
    /// </summary>
    void OnLeaveWater() {
        waterSound.Stop();
        splashSound.Stop();
    }

    void OnWaterSurface() {
        waterSound.Stop();
    }

    void OnWaterDive() {
        if (!NGUITools.mute) {
            waterSound.Play();
        }
    }

    void OnJumped() {
        // Int Range(0, 5) yields 0 to 4, so the jump sound has a one in five chance, and plays
        // only when neither the walk nor the water source is playing.
        var random = Random.Range(0, 5);
        if (!NGUITools.mute && !walkSoundsSource.isPlaying && !waterSound.isPlaying && random == 0) {
            // Assigning the clip replaces the walk source's clip; footsteps use PlayOneShot and
            // don't depend on it.
            walkSoundsSource.clip = jumpSound;
            walkSoundsSource.Play();
        }
    }

    [System.Serializable]
    public class WalkSounds {
        public AudioClip[] grassStep;
        public AudioClip[] dirtStep;
        public AudioClip[] stoneStep;
        public AudioClip[] sandStep;
        public AudioClip[] woodStep;
        public AudioClip[] snowStep;
        public AudioClip[] glassStep;
        public AudioClip[] iceStep;
        public AudioClip[] ironStep;
        public AudioClip[] climbStep;
    }
}
