/*
 * Runs one mob's AI through a behaviour tree: Start builds the tree from the library chosen by
 * libraryType and the tree name, then starts background coroutines, and PeriodicUpdate ticks the
 * tree at its Frequency. The tree calls back into the Init/Tick actions and decorators here, which
 * steer through motor.lookat and SetInputMoveDirection, attack through Health components, and
 * launch projectiles through Homing or ItemMotor. The nodes share state through target, player,
 * direction, avoidDirection, obstacle and the counter and timer dictionaries keyed by each node's
 * string parameter. Once a second SearchForTarget replaces target and decides whether the mob
 * ticks while off-screen. Start must finish before any tick, because every callback uses motor,
 * health and world without null checks.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using System;
using System.Collections.Generic;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;

// Start fetches the motor and Health with GetComponent and every callback uses them unchecked, so
// these attributes make Unity add both components alongside this one.
[RequireComponent (typeof(AICharacterMotor))]
[RequireComponent(typeof(Health))]
#pragma warning disable
public class BehaviourController : BABehaviourLibrary_BehaviourImpl {
	
	/// <summary>
	/// Chooses which behaviour library Start uses to parse `tree` into that library's TreeType and
	/// build m_Tree; each value maps to exactly one library class in Start's switch.
	/// </summary>
	public enum LibraryType {
		Terrestrial,
		Aquatic,
		Epic,
		Wild,
		NPC,
		Prehistoric,
		Countryside,
		WildAngry,
		Byrds,
		Fantasy,
		Pets,
		DragonLord
		
	}
	public int treeNumber;
	
	/// <summary>
	/// Start animations and paused animations act on this component; CheckPauseAnimation freezes
	/// every state in it while a game window is open.
	/// </summary>
	public Animation animation;
	/// <summary>
	/// Used only by the wizard animation nodes; 1.5 s after each wizard clip starts, Idle
	/// cross-fades it to secondCharacterIdleAnimationName.
	/// </summary>
	public Animation secondCharAnimation;
	public string secondCharacterIdleAnimationName;
	
	/// <summary>
	/// Used twice: CanAttack's limit on collider-to-collider distance, and MagicBlast's overlap
	/// radius, which is also the distance at which blast damage falls to zero.
	/// </summary>
	public float attackRange = 3;
	/// <summary>
	/// CanAttack and CanAttackFireball require the dot product of forward and the unit vector to
	/// the target to reach this value; 0.3 allows roughly 72.5° either side of forward.
	/// </summary>
	public float attackForwardCosine = 0.3f;
	/// <summary>
	/// Negated and passed to Hook.Bite when a fishable mob attacks a Bite-tagged target that has no
	/// HealthBase.
	/// </summary>
	public float biteAttack = 1f;
	/// <summary>
	/// Radius given to RandomTeleport by EscapeTeleport; the jump lands between this and 2 units
	/// farther from the current position, at the same height.
	/// </summary>
	public float teleportDistance = 15f;
	
	/// <summary>
	/// Chooses the candidate filter SearchForTarget uses for this mob, and only Pet exempts the mob
	/// from the proximity-based wake-up there.
	/// </summary>
	public enum MobType
	{
		Enemy,
		Pet,
		Animal,
		NPC
	}
	public MobType mobType;
    /// <summary>
    /// One projectile prefab and the transform it spawns at. FireballsSequence always fires entry 0
    /// and MeteorSequence entry 1; most other attacks pick an entry at random.
    /// </summary>
    [Serializable]
    public class Fireball
    {
        public GameObject fireBall;
        public Transform spawnPoint;
    }
    /// <summary>
    /// Settings shared by every ranged attack here: speed, rotationSpeed, radius, demage and
    /// cantHitPlayer go to Homing.InitSettings, and force is the launch speed of arrows and thrown
    /// swords.
    /// </summary>
    [Serializable]
    public class FireballSettings
    {
        public Fireball[] fireballs;
        public bool cantHitPlayer;
        public float speed = 5f;
        public float rotationSpeed = 4f;
        public float radius = 1f;
        /// <summary>
        /// Rockets and snowballs add attackDamage to this value; fireballs, Phoenix volleys and
        /// meteors pass it on unchanged.
        /// </summary>
        public float demage = 100f;
        public float force = 12f;
    }
    public FireballSettings fireball = new FireballSettings();
    /// <summary>
    /// When false, InitSpawnChildAction refuses to spawn a child if a live child already has the
    /// same clone name.
    /// </summary>
    public bool spawnSameIdChild = true;
	/// <summary>
	/// Held model that is hidden while a rocket, snowball or sword is in flight and shown again by
	/// the same coroutine afterwards.
	/// </summary>
	public GameObject fireballModel;
	/// <summary>
	/// Supplies the Rockets and Snow counts that gate those attacks, and CanCollect, which decides
	/// whether a pet will go after a piece of loot.
	/// </summary>
	public InventoryCollector inventory;
	public GameObject blastEffect;
    public GameObject healEffect;
    public GameObject dieEffect;
	/// <summary>
	/// Vertical offset of the teleport effect from the mob's position; effectOffset does the same
	/// for the heal, blast and death effects.
	/// </summary>
	public float teleportEffectOffset = -0.5f;
    public float effectOffset;
	
    /// <summary>
    /// Spawned at a meteor's start point half a second before the meteor; childOffset and
    /// childRange place spawned children relative to this mob.
    /// </summary>
    public GameObject childEffect;
    public float childOffset;
    public float childRange;
	
    public GameObject teleportEffect;
	
    public int experienceGain;
	
    /// <summary>
    /// Switched on or off by InitEnableBreathAction from the node's string parameter.
    /// </summary>
    public GameObject breathEffect;
	public Renderer dragonRenderer;
	/// <summary>
	/// A per-renderer copy from dragonRenderer.material, whose emission is lerped from minGlowColor
	/// to maxGlowColor by glowPercent; OnDestory destroys it.
	/// </summary>
	private Material dragonMaterial;
    public Color minGlowColor;
    public Color maxGlowColor;
	/// <summary>
	/// Ranges over 0..1; 0 shows minGlowColor and 1 shows maxGlowColor.
	/// </summary>
	private float glowPercent;
	
	public bool instantHitAnimation;
	/// <summary>
	/// Melee damage, negated and scaled by hunger in InitAttackAction; also MagicBlast's damage at
	/// the centre, the bonus on rockets and snowballs, and the arrow and sword damage.
	/// </summary>
	public float attackDamage;
	/// <summary>
	/// Spawned at particlesSpawnPoint after each melee hit; when this is set, the spawn point must
	/// be set too.
	/// </summary>
	public GameObject attackParticles;
    public Transform particlesSpawnPoint;
	
	//movement flags
	public bool seekUpDown;
	/// <summary>
	/// Zeroes the vertical part of the heading in walk, seek, look and evade even while swimming,
	/// so the mob stays level at the water surface.
	/// </summary>
	public bool waterSurfaceMovement;
	/// <summary>
	/// Out of water, the random-walk and fly Init actions fail and the seek, look and evade ticks
	/// succeed at once, so the tree leaves those nodes.
	/// </summary>
	public bool canOnlySwimming;
	/// <summary>
	/// Start launches FlyAtStart, which switches on flying if the voxel two below the mob is empty.
	/// </summary>
	public bool canFlyAtStart;
	/// <summary>
	/// Restricts SearchForTarget to the nearest pet and the player, skipping the MOBManager search.
	/// </summary>
	public bool onlyPlayerAsTarget;
	/// <summary>
	/// Lets the active Hook.bite object compete as a target for Enemy and Animal mobs, and lets
	/// melee attacks bite it.
	/// </summary>
	public bool canBeFished;
	/// <summary>
	/// Starts FreeMovement outside Creative mode; it fires a Phoenix volley when the mob has barely
	/// moved near its target.
	/// </summary>
	public bool stackCheck;
	/// <summary>
	/// Starts EscapeTeleport outside Creative mode; it teleports the mob when it has moved less
	/// than 0.5 units in 15 s.
	/// </summary>
	public bool teleportIfStuck;
	/// <summary>
	/// A wizard NPC not yet joined runs WizardJoinCheck; joinedWizard changes which NPCs count as
	/// targets in SearchForTarget.
	/// </summary>
	public bool wizard;
	public bool joinedWizard;
	/// <summary>
	/// Last position sampled by FreeMovement or EscapeTeleport; both coroutines read and overwrite
	/// this one field.
	/// </summary>
	private Vector3 prevPosition;
	
	//tree
	public string tree;
	/// <summary>
	/// Built once in Start from libraryType and tree; its Frequency sets the tick rate and its
	/// active parameters configure each callback.
	/// </summary>
	private Behave.Runtime.Tree m_Tree;
	/// <summary>
	/// Repeat counts keyed by a repeater node's string parameter, so repeaters with the same string
	/// share a count.
	/// </summary>
	private Dictionary<string, int> m_Counters = new Dictionary<string, int>();
	/// <summary>
	/// Start times from Time.time keyed by the node's string parameter; wait and duration nodes
	/// with the same key overwrite each other.
	/// </summary>
	private Dictionary<string, float> m_Timer = new Dictionary<string, float>();
	
	private AICharacterMotor motor;
	
	//targetting
	private List<GameObject> children = new List<GameObject>();
	/// <summary>
	/// Starts as the player and is replaced every second by SearchForTarget; it may be a mob, pet,
	/// player, loot or hook bite, and many ticks dereference it unchecked.
	/// </summary>
	public GameObject target;
	/// <summary>
	/// The Player-tagged object found in Start; player-specific nodes use it, and SearchForTarget
	/// always offers it as a candidate (never for pets).
	/// </summary>
	public GameObject player;
	private Health health;
	private QuestManager questManager;
	private TerrainLoader terrainLoader;
	private PetList petList;
	private Hunger hunger;
	private Mount mount;

    /// <summary>
    /// Voxel grid indexed by integer coordinates; the obstacle and fly-at-start checks read IsSolid
    /// from it.
    /// </summary>
    private Blocksters.Terrain.chunk.IWorld world;
		
	private SpeakBubbleControl speakControl;
	
	/// <summary>
	/// Lets AIUpdate tick the tree even when no renderer is visible; SearchForTarget keeps it
	/// current for non-pet mobs.
	/// </summary>
	private bool overrideVisible = true;
	/// <summary>
	/// Squared radius, so mobs within 10 units of their target (sqrt of 100) stay awake.
	/// </summary>
	private static float MIN_ACTIVATE_RANGE_SQR = 100f;
	
	//obstacle detection
	private bool obstacle;
	
	//game level node
	private MOBManagement manager;
	
    /// <summary>
    /// Heading shared between paired Init and Tick actions: random walk and fly leave it scaled to
    /// a speed, the seek actions leave it a unit vector.
    /// </summary>
    private Vector3 direction;
	
    /// <summary>
    /// Sideways unit vector chosen when an obstacle is first seen; movement ticks face it instead
    /// of the heading while obstacle is set.
    /// </summary>
    private Vector3 avoidDirection;
	/// <summary>
	/// Holds avoidDirection fixed until both sides are clear, so the mob keeps turning the same way
	/// around one wall.
	/// </summary>
	private bool evading;
	
	//previous health
	private float previoushealth;

	private Renderer renderer;
	/// <summary>
	/// Records whether CheckPauseAnimation froze the animations, so each freeze or thaw happens
	/// once per window opening or closing.
	/// </summary>
	private bool isPaused;
	
	public LibraryType libraryType;
	
    /// <summary>
    /// Read live from the inventory on every access, so rockets consumed elsewhere show up at once.
    /// </summary>
    int rocketsCount
    {
        get { return inventory.Count("Rockets"); }
    }

    int snowCount
    {
        get { return inventory.Count("Snow"); }
    }
	
	// Use this for initialization
	void Start () {
        // Enum.Parse throws if tree is not a member name of the selected library's TreeType; a
        // libraryType with no case leaves m_Tree null, and the Frequency check below then throws.
        switch(libraryType) {
           
            case LibraryType.Terrestrial:
            BLBehaviourLibrary.TreeType t = (BLBehaviourLibrary.TreeType)System.Enum.Parse(typeof(BLBehaviourLibrary.TreeType), tree);
            m_Tree = BLBehaviourLibrary.InstantiateTree(t, this);
            break;
           
            case LibraryType.Aquatic:
            BLBehaviourLibraryWater.TreeType a = (BLBehaviourLibraryWater.TreeType)System.Enum.Parse(typeof(BLBehaviourLibraryWater.TreeType), tree);
            m_Tree = BLBehaviourLibraryWater.InstantiateTree(a, this);
            break;
           
            case LibraryType.Epic:
            BLBehaviourLibraryEpic.TreeType e = (BLBehaviourLibraryEpic.TreeType)System.Enum.Parse(typeof(BLBehaviourLibraryEpic.TreeType), tree);
            m_Tree = BLBehaviourLibraryEpic.InstantiateTree(e, this);
            break;
           
            case LibraryType.Wild:
            BLBehaviourLibraryWild.TreeType w = (BLBehaviourLibraryWild.TreeType)System.Enum.Parse(typeof(BLBehaviourLibraryWild.TreeType), tree);
            m_Tree = BLBehaviourLibraryWild.InstantiateTree(w, this);
            break;
           
            case LibraryType.NPC:
            BLBehaviourLibraryNPC.TreeType n = (BLBehaviourLibraryNPC.TreeType)System.Enum.Parse(typeof(BLBehaviourLibraryNPC.TreeType), tree);
            m_Tree = BLBehaviourLibraryNPC.InstantiateTree(n, this);
            break;
           
            case LibraryType.Prehistoric:
            BLBehaviourLibraryPrehistoric.TreeType p = (BLBehaviourLibraryPrehistoric.TreeType)System.Enum.Parse(typeof(BLBehaviourLibraryPrehistoric.TreeType), tree);
            m_Tree = BLBehaviourLibraryPrehistoric.InstantiateTree(p, this);
            break;
           
            case LibraryType.Countryside:
            BLBehaviourLibraryCountryside.TreeType c = (BLBehaviourLibraryCountryside.TreeType)System.Enum.Parse(typeof(BLBehaviourLibraryCountryside.TreeType), tree);
            m_Tree = BLBehaviourLibraryCountryside.InstantiateTree(c, this);
            break;
           
            case LibraryType.WildAngry:
            BLBehaviourLibraryWildAngry.TreeType q = (BLBehaviourLibraryWildAngry.TreeType)System.Enum.Parse(typeof(BLBehaviourLibraryWildAngry.TreeType), tree);
            m_Tree = BLBehaviourLibraryWildAngry.InstantiateTree(q, this);
            break;
           
            case LibraryType.Byrds:
            BLBehaviourLibraryByrds.TreeType b = (BLBehaviourLibraryByrds.TreeType)System.Enum.Parse(typeof(BLBehaviourLibraryByrds.TreeType), tree);
            m_Tree = BLBehaviourLibraryByrds.InstantiateTree(b, this);
            break;
           
            case LibraryType.Fantasy:
            BLBehaviourLibraryFantasy.TreeType f = (BLBehaviourLibraryFantasy.TreeType)System.Enum.Parse(typeof(BLBehaviourLibraryFantasy.TreeType), tree);
            m_Tree = BLBehaviourLibraryFantasy.InstantiateTree(f, this);
            break;
           
            case LibraryType.Pets:
            BLBehaviourLibraryPets.TreeType pe = (BLBehaviourLibraryPets.TreeType)System.Enum.Parse(typeof(BLBehaviourLibraryPets.TreeType), tree);
            m_Tree = BLBehaviourLibraryPets.InstantiateTree(pe, this);
            // Reasserts the field's default; for a mob whose mobType is Pet, SearchForTarget never
            // clears it, so such a mob keeps ticking off-screen.
            overrideVisible = true;
            break;
           
            case LibraryType.DragonLord:
            BLBehaviourLibraryDragonLord.TreeType d = (BLBehaviourLibraryDragonLord.TreeType)System.Enum.Parse(typeof(BLBehaviourLibraryDragonLord.TreeType), tree);
            m_Tree = BLBehaviourLibraryDragonLord.InstantiateTree(d, this);
            break;

        }


		// These are set after the tree is built but before the first tick, because PeriodicUpdate
		// first waits 1/Frequency seconds.
		motor = GetComponent<AICharacterMotor>();
		health = GetComponent<Health>();	
		
		// Sets the emission to minGlowColor at the start, since glowPercent is reset to 0.
		if(dragonRenderer != null){
			glowPercent = 0;
			dragonMaterial = dragonRenderer.material;
			if(dragonMaterial != null){			
				dragonMaterial.SetColor("_EmissionColor", Color.Lerp (minGlowColor, maxGlowColor, glowPercent));
            }
		}
			
		// Find a renderer in order to update in SleepVisible
		renderer = GetComponentInChildren<SkinnedMeshRenderer>();
		// Prefers a skinned mesh, then a plain mesh, then any renderer; AIUpdate reads
		// renderer.isVisible to decide whether to sleep.
		if (renderer == null){
			renderer = GetComponentInChildren<MeshRenderer>();
			if (renderer == null){
				renderer = GetComponentInChildren<Renderer>();
			}
		}
		// PeriodicUpdate waits 1.0f / Frequency seconds, which is infinite for 0, so such a tree
		// would never tick.
		if(m_Tree.Frequency == 0)
			Debug.LogError("Behaviour Tree "+tree+" Frequency is set to 0");
			
		// target starts as the player; both stay null when no Player-tagged object exists.
		target = GameObject.FindGameObjectWithTag("Player");
		player = target;
		
		speakControl = gameObject.GetComponent<SpeakBubbleControl>();
		// Unlike the Quests lookup, this one is not null-checked, so the scene must contain a
		// MOBManager-tagged object with MOBManagement.
		manager = GameObject.FindGameObjectWithTag("MOBManager").GetComponent<MOBManagement>();
		GameObject quests = GameObject.FindGameObjectWithTag("Quests");
		if(quests != null) {
			questManager = quests.GetComponent<QuestManager>();
		}
		petList = GetComponent<PetList>();
		terrainLoader = MasterDatabase.instance.terrain;
		world = terrainLoader.world;
		hunger = GetComponent<Hunger>();
		mount = GetComponent<Mount>();
		
		// ObstacleCheck, SearchForTarget and PeriodicUpdate run for the mob's whole life; the
		// others below depend on the flags and the world mode.
		StartCoroutine(ObstacleCheck());
		
		if(canFlyAtStart)
			StartCoroutine(FlyAtStart());
		StartCoroutine(SearchForTarget());
		StartCoroutine(PeriodicUpdate());
		if(wizard && !joinedWizard && questManager != null) {
			// Started by name so that StopCoroutine with the same string can end it.
			StartCoroutine("WizardJoinCheck");
		}
        if(stackCheck && TerrainLoader.Mode != WorldMode.Creative)
			StartCoroutine(FreeMovement());
		if(teleportIfStuck && TerrainLoader.Mode != WorldMode.Creative)
			StartCoroutine(EscapeTeleport());
	}
	/// <summary>
	/// Polls every 5 s until the wizard joins; the first poll happens only after the first wait.
	/// </summary>
	IEnumerator WizardJoinCheck() {
		while(!joinedWizard) {
			yield return new WaitForSeconds(5f);
            string questName = "The Grand Finale";
            string questStep = "murderer";
            byte paulaMobId = 64;
            // -1 is the default returned when no value is stored under the key built from the
            // quest, step and mob id, so any stored value counts as a completed kill.
            int npcKillQuest = CharPrefs.Current().GetInt(QuestKill.PrefsKey(questName, questStep, paulaMobId), -1);
            bool darkSide = (npcKillQuest != -1);

            // Joining happens on that stored kill or on any one of the listed steps of the same
            // quest.
            joinedWizard = darkSide || questManager.QuestStepCompleted("The Grand Finale", "accept") || 
				questManager.QuestStepCompleted("The Grand Finale", "staff") || 
				questManager.QuestStepCompleted("The Grand Finale", "murderer") || 
				questManager.QuestStepCompleted("The Grand Finale", "murderer~end") || 
				questManager.QuestStepCompleted("The Grand Finale", "end_quest") || 
				questManager.QuestStepCompleted("The Grand Finale", "#end_dark_side");
		}
		StopCoroutine("WizardJoinCheck");
		yield return new WaitForEndOfFrame();
	}
	/// <summary>
	/// Tick interval is 1/Frequency; a Frequency of 4 gives one tick every 0.25 s.
	/// </summary>
	IEnumerator PeriodicUpdate(){
		
		while(true){
			yield return new WaitForSeconds(1.0f / m_Tree.Frequency);
			CheckPauseAnimation();
			// Ticks the tree once per wait while it reports Running; a tree that returns anything
			// else, or a mounted or unseen mob, is ticked again each frame until it runs. While a
			// game window is open the inner loop exits at once and the mob does not tick.
			while (!Inventory.Instance.isWindowOpen() && !AIUpdate()){
				yield return 0;
			}
		}
	}
	
	/// <summary>
	/// Sets every state's speed to 0 while a window is open and to 1 once it closes; speeds are
	/// restored to 1, not to what they were before.
	/// </summary>
	void CheckPauseAnimation(){
        if (Inventory.Instance.isWindowOpen()){
            if (!isPaused){
                foreach (AnimationState state in animation){
                	state.speed = 0;    
                }
                isPaused = true;
            }
        } else if (isPaused) {
            foreach (AnimationState state in animation) {
            	state.speed = 1;    
            }
            isPaused = false;
        }
    }
	
	/// <summary>
	/// Waits 10 s before the first sample, then checks every 10 s until death; while paused the
	/// sample is not refreshed, so the next check compares against the older position.
	/// </summary>
	IEnumerator FreeMovement()
	{
		yield return new WaitForSeconds(10.0f);
		prevPosition = transform.position;
		while(!health.IsDead()){
			yield return new WaitForSeconds(10.0f);
			if(Inventory.isPaused)
				continue;
			
			// Fires only if the mob moved under 1 unit since the last sample and the target is
			// within 25 units; the target check also keeps PhoenixFireballs from using a null
			// target.
			if(Vector3.Distance(prevPosition, transform.position) < 1f && target != null && Vector3.Distance(target.transform.position, transform.position) < 25f)
				PhoenixFireballs(true);
			prevPosition = transform.position;
		}
	}
	
	/// <summary>
	/// Checks every 15 s after a 10 s start delay; checks are skipped while the game is paused or
	/// while the player is mounted on this mob.
	/// </summary>
	IEnumerator EscapeTeleport()
	{
		yield return new WaitForSeconds(10.0f);
		prevPosition = transform.position;
		while(!health.IsDead()){
			yield return new WaitForSeconds(15.0f);
			if(Inventory.isPaused || PlayerMounted.mounted == this.gameObject)
				continue;
			
			// NPC-tagged mobs escape only while angry; every other mob escapes whenever it has
			// moved less than 0.5 units since the last sample.
			if(gameObject.CompareTag("NPC")){
				if(health.angry && Vector3.Distance(prevPosition, transform.position) < 0.5f)
					RandomTeleport(teleportDistance);
			} else {
				if(Vector3.Distance(prevPosition, transform.position) < 0.5f)
					RandomTeleport(teleportDistance);
			}
			prevPosition = transform.position;
		}
	}
	
	/// <summary>
	/// Picks a horizontal point on a random bearing at radius to radius+2 from the current
	/// position, keeping the height; radius 15 lands 15 to 17 units away.
	/// </summary>
	public void RandomTeleport(float radius){
		Vector2 rand = UnityEngine.Random.insideUnitCircle.normalized * UnityEngine.Random.Range(radius, radius + 2.0f);
		Vector3 position = new Vector3(rand.x , 0 , rand.y) + transform.position;
		StartCoroutine(_TeleportTo(position));
	}
	
	/// <summary>
	/// Samples the voxel 1.5 units ahead every 0.1 s; only a two-high solid column, the voxel and
	/// the one above it, counts as an obstacle.
	/// </summary>
	IEnumerator ObstacleCheck(){

		while(true){
			Vector3i voxel = Vector3i.Floor(transform.forward * 1.5f + transform.position);
			// The braceless if guards only the wall test, so while swimming no obstacle is
			// detected, but the clearing test below still runs.
			if(!motor.swimming.swimming)
			if (world[voxel.X, voxel.Y, voxel.Z].IsSolid && world[voxel.X, voxel.Y+1, voxel.Z].IsSolid) {
				obstacle = true;
				if(!evading)
				{
					// Multiplying by direction.magnitude only matters when it is zero: Normalize
					// then leaves a zero vector, which the movement ticks ignore through their
					// sqrMagnitude checks.
					avoidDirection = transform.right*direction.magnitude;
					avoidDirection.Normalize();
					evading = true;
				}
				// Holds the obstacle state for an extra 0.5 s before testing whether the sides are
				// clear.
				yield return new WaitForSeconds(.5f);
			}
			// Clearing looks only at the sides, not ahead; if the wall ahead remains, the next
			// pass sets obstacle again and keeps the same avoidDirection if evading is still true.
			if(!ObstacleRight() && !ObstacleLeft()){
				obstacle = false;
				evading = false;
			}
			yield return new WaitForSeconds(.1f);
		}
	}
	
	/// <summary>
	/// Null-tolerant nearer-of-two: a null argument yields the other one, and ties go to mob2.
	/// Squared distances skip the square root: at 3 and 4 units, 9 &lt; 16 picks mob1.
	/// </summary>
	GameObject Closest(GameObject mob1, GameObject mob2, Vector3 pos)
	{
		if (mob1 == null)
			return mob2;
		if (mob2 == null)
			return mob1;
        float m1Distance = (mob1.transform.position- pos).sqrMagnitude;
        float m2Distance = (mob2.transform.position- pos).sqrMagnitude;

		return (m1Distance < m2Distance) ? mob1 : mob2;
	}
	
	/// <summary>
	/// Runs the check once, at the end of the first frame after Start, not every frame.
	/// </summary>
	IEnumerator FlyAtStart()
	{		
	    yield return new WaitForEndOfFrame();
		if(FlyAtStartCheck()){
			motor.flying.flying = true;
			Debug.Log("Flying at start");
		}		
	}
	
	/// <summary>
	/// Re-evaluates the target once a second; when manager is null the target is kept and only the
	/// wake-up logic runs.
	/// </summary>
	IEnumerator SearchForTarget()
	{
		while(true){
			if(manager != null){
				
				GameObject closest = null;
				if(!onlyPlayerAsTarget)
				{
					switch (mobType)
					{
					
						case MobType.Pet:
							GameObject closestLoot = petList.closestLoot(transform.position);
							// Pet candidates are enemies and angry animals or NPCs, excluding any
							// blocked by solid terrain on the straight line to them.
							target = manager.closest(transform.position, go => (go.CompareTag("Enemy") && !TroughtWall(go)) || (go.CompareTag("Animal") && !TroughtWall(go) && go.GetComponent<Health>().angry) || (go.CompareTag("NPC") && !TroughtWall(go) && go.GetComponent<Health>().angry));
							// Loot replaces the mob target only when it is not behind a wall, the
							// inventory can take it, and it is nearer than the mob target.
							if (closestLoot != null && !TroughtWall(closestLoot)){
								
                  
								 		
                                // The clone name decides whether the loot carries a BlockLoot or a
                                // Loot component; both supply item, data and count for CanCollect.
                                if (closestLoot.name=="BlockLoot(Clone)")
                                {
                                    BlockLoot bl = closestLoot.GetComponentInChildren<BlockLoot>();
                                    if (bl != null)
                                    {
                                        if (inventory.CanCollect(bl.item, bl.data, bl.count))
                                        {
                                            target = Closest(target, closestLoot, transform.position);
                                        }
                                    }
                                    else
                                    {
                                        Debug.LogWarning("null BlockLoot", closestLoot);
                                    }
                                }
                                else
                                {
                                    Loot l = closestLoot.GetComponentInChildren<Loot>();
                                    if (l != null)
                                    {
                                        if (inventory.CanCollect(l.item, l.data, l.count))
                                        {
                                            target = Closest(target, closestLoot, transform.position);
                                        }
                                    }
                                    else
                                    {
                                        Debug.LogWarning("null Loot");
                                    }
                                }
							
							}
							break;
						case MobType.NPC:
							// NPC candidates: any visible enemy; a joined wizard also takes other
							// angry NPCs; an angry non-wizard takes NPCs whose controller has
							// joined the wizard.
							target = manager.closest(transform.position, go => (go.CompareTag("Enemy") && !TroughtWall(go)) || (go != gameObject && wizard && joinedWizard && go.CompareTag("NPC") && !TroughtWall(go) && go.GetComponent<Health>().angry) ||
								(go != gameObject && health.angry && !wizard && go.GetComponent<BehaviourController>().joinedWizard && go.CompareTag("NPC") && !TroughtWall(go)));
							// After the manager search, the player and then the nearest pet
							// compete on distance, so an NPC can select either.
							closest = PetList.closestPet(transform.position);
							target = Closest(target, player, transform.position);
							target = Closest(target, closest, transform.position);
							break;
						case MobType.Enemy:					
							// Enemies hunt visible animals and NPCs, then compare against the
							// nearest pet and the player, and fishable ones against the hook bite.
							target = manager.closest(transform.position, go => (go.CompareTag("Animal") && !TroughtWall(go)) || (go.CompareTag("NPC") && !TroughtWall(go)));
							closest = PetList.closestPet(transform.position);
							target = Closest(target, closest, transform.position);
							target = Closest(target, player, transform.position);
							if(canBeFished)
							{
								if(Hook.bite != null)
									target = Closest(target, Hook.bite, transform.position);
							}
							break;
						case MobType.Animal:
							target = manager.closest(transform.position, go => (go.CompareTag("Enemy") && !TroughtWall(go)) || (go.CompareTag("NPC") && !TroughtWall(go)));
							closest = PetList.closestPet(transform.position);
							target = Closest(target, closest, transform.position);
							target = Closest(target, player, transform.position);
							if(canBeFished)
							{
								if(Hook.bite != null)
									target = Closest(target, Hook.bite, transform.position);
							}		
							break;
					}
				} else {
					// target is not cleared first, so the previous target also stays a candidate
					// next to the nearest pet and the player.
					closest = PetList.closestPet(transform.position);
					target = Closest(target,closest , transform.position);
					target = Closest(target, player,  transform.position);
				}
			}

			if(mobType != MobType.Pet){
				if(target != null){
					// Within 10 units both this mob and the target's controller are kept awake;
					// farther away, or with no target, the mob ticks only while a renderer is
					// visible.
					if((target.transform.position - transform.position).sqrMagnitude < MIN_ACTIVATE_RANGE_SQR){
						BehaviourController targetController = target.GetComponent<BehaviourController>();
						if(targetController != null)
							targetController.overrideVisible = true;
						overrideVisible = true;
					} else {
						overrideVisible = false;
					}
				} else {
					overrideVisible = false;
				}
			}
			yield return new WaitForSeconds(1.0f);
		}
	}
	
	/// <summary>
	/// Measures between the two colliders rather than between centres, so large mobs can attack
	/// from farther out; returns 0 with no target.
	/// </summary>
	public float DistanceToTarget(){
		if(target != null){
			return Utils.ClosestDistance(target.GetComponent<Collider>(), GetComponent<Collider>());
		}
		return 0;
	}
	
	/// <summary>
	/// Returns true only when a tick reported Running; false makes PeriodicUpdate retry next frame
	/// instead of waiting.
	/// </summary>
	private bool AIUpdate(){

		//If mounted - run tree
		if(mount != null && mount.mounted){
			motor.enabled = true;
			return (false);
		}
		
		// Determine if we are visible via any of our renderers - otherwise sleep
		if(overrideVisible || renderer.isVisible) {	
			motor.enabled = true;			
			return(m_Tree.Tick() == Behave.Runtime.BehaveResult.Running);
		}
		// A sleeping mob gets zero move input and a disabled motor, so it stops instead of
		// drifting off-screen.
		motor.SetInputMoveDirection(AICharacterMotor.MovementType.Genearal, Vector3.zero);
		motor.enabled = false;
		return (false);
    }
	/// <summary>
	/// The voxel at floor of the position two below must be empty: at y 10.4 the floor is 10, so y
	/// 8 is tested.
	/// </summary>
	public bool FlyAtStartCheck(){
        Vector3i playerVoxel = Vector3i.Floor(transform.position);
		return (!motor.swimming.swimming && !motor.flying.flying && !world[playerVoxel.X, playerVoxel.Y-2, playerVoxel.Z].IsSolid);
    }
	/// <summary>
	/// Same two-high wall test as ObstacleCheck, 1.5 units to the right; always false while
	/// swimming or flying.
	/// </summary>
	public bool ObstacleRight()
	{
		Vector3i voxel = Vector3i.Floor(transform.right* 1.5f + transform.position);
		return ((!motor.swimming.swimming && !motor.flying.flying && world[voxel.X, voxel.Y, voxel.Z].IsSolid && world[voxel.X, voxel.Y+1, voxel.Z].IsSolid));
	}
	/// <summary>
	/// Mirror of ObstacleRight, using -transform.right.
	/// </summary>
	public bool ObstacleLeft()
	{
		Vector3i voxel = Vector3i.Floor(-transform.right* 1.5f + transform.position);
		return ((!motor.swimming.swimming && !motor.flying.flying && world[voxel.X, voxel.Y, voxel.Z].IsSolid && world[voxel.X, voxel.Y+1, voxel.Z].IsSolid));
	}
		

	/// <summary>
	/// Cross-fades over 0.3 s to the clip named by the string parameter and returns Running so
	/// TickWaitAnimationAction polls it.
	/// </summary>
	public override Behave.Runtime.BehaveResult InitStartAnimationAction(Behave.Runtime.Tree sender) {
		animation.CrossFade(sender.ActiveStringParameter, 0.3f);
		return (Behave.Runtime.BehaveResult.Running);
	}

	/// <summary>
	/// Succeeds once the clip stops playing; a looping clip keeps playing, so the node stays
	/// Running.
	/// </summary>
	public Behave.Runtime.BehaveResult TickWaitAnimationAction(Behave.Runtime.Tree sender) {
		if(animation.IsPlaying(sender.ActiveStringParameter))
			return (Behave.Runtime.BehaveResult.Running);
		return (Behave.Runtime.BehaveResult.Success);
    }
	
	/// <summary>
	/// The component's wrapMode is set to Once and is not set back anywhere in this class, so later
	/// cross-fades through this component keep it.
	/// </summary>
	public override Behave.Runtime.BehaveResult InitStartAnimationOnceAction(Behave.Runtime.Tree sender) {
		animation.wrapMode = WrapMode.Once;
		animation.CrossFade(sender.ActiveStringParameter, 0.3f);
        return (Behave.Runtime.BehaveResult.Running);
	}

    public Behave.Runtime.BehaveResult TickWaitAnimationOnceAction(Behave.Runtime.Tree sender) {
		if(animation.IsPlaying(sender.ActiveStringParameter))
			return (Behave.Runtime.BehaveResult.Running);
		return (Behave.Runtime.BehaveResult.Success);
    }
	
	/// <summary>
	/// Adds a random unit vector times 1.5 to the old heading, so the new heading leans toward it:
	/// after a heading of length 4 the turn is at most about 22°.
	/// </summary>
	public override Behave.Runtime.BehaveResult InitWalkRandomDirAction(Behave.Runtime.Tree sender) {
		Vector3 rand = UnityEngine.Random.onUnitSphere;
		direction += rand * 1.5f;
		direction.Normalize();
		
		//limit y direction
		if(direction.y > 0.4f)
		{
			// Caps the upward part at 0.4 of the unit heading, then renormalizes.
			direction.y = 0.4f;
			direction.Normalize();
		}
		
		// On land, or at the surface, movement is flattened; only a submerged swimmer keeps a
		// vertical part.
		if(!motor.swimming.swimming || waterSurfaceMovement)
			direction.y = 0;
		
		// Fails before setting any movement, so a water-only mob stranded on land does not walk.
		if(!motor.swimming.swimming && canOnlySwimming)
			return (Behave.Runtime.BehaveResult.Failure);
		
		//rotate to walk into the direction
		//common for walk, run and swim
		if (direction.sqrMagnitude > 0.0001)
		{
			// The final heading is maxForwardSpeed times the float parameter: speed 4 with
			// parameter 0.5 gives a vector of length 2.
			direction.Normalize();
			direction = direction * motor.movement.maxForwardSpeed * sender.ActiveFloatParameter;
			motor.lookat = Quaternion.LookRotation(direction);
		}
		
        return (Behave.Runtime.BehaveResult.Running);
	}
	
	/// <summary>
	/// While an obstacle is active only the facing turns to avoidDirection; the move input stays
	/// the stored heading.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickWalkRandomDirAction(Behave.Runtime.Tree sender) {
		
		if(obstacle)
		{
			if(avoidDirection.sqrMagnitude > 0.001f)
				motor.lookat = Quaternion.LookRotation(avoidDirection);
		}
						
		motor.SetInputMoveDirection(AICharacterMotor.MovementType.Genearal, direction);		
		return (Behave.Runtime.BehaveResult.Running);
	}
	
	/// <summary>
	/// Like the walk version but scaled by flySpeed; when grounded or swimming a downward heading
	/// is flipped upward, so take-off never dives into the ground.
	/// </summary>
	public Behave.Runtime.BehaveResult InitFlyRandomDirAction(Behave.Runtime.Tree sender) {
		Vector3 rand = UnityEngine.Random.onUnitSphere;		
		direction += rand * 1.5f;
		direction.Normalize();
		
		//limit y direction
		if(direction.y > 0.4f)
		{
			direction.y = 0.4f;
			direction.Normalize();
		}
		
		if(motor.grounded || motor.swimming.swimming)
			direction.y = Mathf.Abs(direction.y);
		
		if(!motor.swimming.swimming && canOnlySwimming)
			return (Behave.Runtime.BehaveResult.Failure);
		
		//rotate to walk into the direction
		//common for walk, run and swim
			direction.Normalize();
			direction = direction * motor.flying.flySpeed * sender.ActiveFloatParameter;
			motor.lookat = Quaternion.LookRotation(direction);
		
        return (Behave.Runtime.BehaveResult.Running);
	}
	
	/// <summary>
	/// Same steering as TickWalkRandomDirAction, with the heading built by the fly Init.
	/// </summary>
	public Behave.Runtime.BehaveResult TickFlyRandomDirAction(Behave.Runtime.Tree sender) {
		
		if(obstacle)
		{
			if(avoidDirection.sqrMagnitude > 0.001f)
				motor.lookat = Quaternion.LookRotation(avoidDirection);
		}
						
		motor.SetInputMoveDirection(AICharacterMotor.MovementType.Genearal, direction);		
		return (Behave.Runtime.BehaveResult.Running);
	}
	
	/// <summary>
	/// Flattens the random heading to the horizontal plane before scaling it by flySpeed and the
	/// float parameter.
	/// </summary>
	public override Behave.Runtime.BehaveResult InitFlyRandomDirHorisontalAction(Behave.Runtime.Tree sender) {
		Vector3 rand = UnityEngine.Random.onUnitSphere;		
		direction += rand * 1.5f;
		direction.Normalize();
		
		//force horisontall movement
		if(direction.y > 0 || direction.y < 0)
		{
			direction.y = 0;
			direction.Normalize();
		}
		
		
		if(motor.grounded || motor.swimming.swimming)
			direction.y = Mathf.Abs(direction.y);
		
		if(!motor.swimming.swimming && canOnlySwimming)
			return (Behave.Runtime.BehaveResult.Failure);
		
		//rotate to walk into the direction
		//common for walk, run and swim
			direction.Normalize();
			direction = direction * motor.flying.flySpeed * sender.ActiveFloatParameter;
			motor.lookat = Quaternion.LookRotation(direction);
		
        return (Behave.Runtime.BehaveResult.Running);
	}
	
	/// <summary>
	/// Same steering as the other random-movement ticks.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickFlyRandomDirHorisontalAction(Behave.Runtime.Tree sender) {
		
		if(obstacle)
		{
			if(avoidDirection.sqrMagnitude > 0.001f)
				motor.lookat = Quaternion.LookRotation(avoidDirection);
		}
						
		motor.SetInputMoveDirection(AICharacterMotor.MovementType.Genearal, direction);		
		return (Behave.Runtime.BehaveResult.Running);
	}
	
	/// <summary>
	/// Clears both the input and the current velocity so the mob stops at once, and succeeds
	/// immediately.
	/// </summary>
	public override Behave.Runtime.BehaveResult InitStopAction(Behave.Runtime.Tree sender) {
		motor.SetInputMoveDirection(AICharacterMotor.MovementType.Genearal, Vector3.zero);
		motor.movement.velocity = Vector3.zero;
		return (Behave.Runtime.BehaveResult.Success);
	}
	public override void Reset(Behave.Runtime.Tree sender) {
    }

    /// <summary>
    /// Ignores priority order and picks uniformly: with three ids each has a one-in-three chance.
    /// </summary>
    public override int SelectTopPriority(Behave.Runtime.Tree sender, params int[] ids) {
		int selectedIndx = UnityEngine.Random.Range(0, ids.Length);
        return ids[selectedIndx];   // select random node
    }

    /// <summary>
    /// Each Init adds one to the count for its string key and fails once the count exceeds the
    /// float parameter: with 3, the first three runs start and the fourth fails.
    /// </summary>
    public Behave.Runtime.BehaveResult InitRepeaterDecorator(Behave.Runtime.Tree sender) {
		if(!m_Counters.ContainsKey(sender.ActiveStringParameter))
			m_Counters[sender.ActiveStringParameter] = 0;
		m_Counters[sender.ActiveStringParameter]++;
		if(m_Counters[sender.ActiveStringParameter] > sender.ActiveFloatParameter)
            return (Behave.Runtime.BehaveResult.Failure);
        return (Behave.Runtime.BehaveResult.Running);
    }

    /// <summary>
    /// Always Running; the repeat limit is enforced in Init only.
    /// </summary>
    public Behave.Runtime.BehaveResult TickRepeaterDecorator(Behave.Runtime.Tree sender) {
        return (Behave.Runtime.BehaveResult.Running);
    }
	
	/// <summary>
	/// The only place a repeat count returns to zero.
	/// </summary>
	public void ResetRepeaterDecorator(Behave.Runtime.Tree sender) {
        m_Counters[sender.ActiveStringParameter] = 0;
    }
	
	/// <summary>
	/// Records the start time under the string key for TickWaitAction.
	/// </summary>
	public override Behave.Runtime.BehaveResult InitWaitAction(Behave.Runtime.Tree sender) {
		m_Timer[sender.ActiveStringParameter] = Time.time;
        return (Behave.Runtime.BehaveResult.Running);
    }

    /// <summary>
    /// Succeeds once the float parameter in seconds has passed since Init: with 2, from 2 s on.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickWaitAction(Behave.Runtime.Tree sender) {
		if((Time.time - m_Timer[sender.ActiveStringParameter]) < sender.ActiveFloatParameter)
			return (Behave.Runtime.BehaveResult.Running);
		
        return (Behave.Runtime.BehaveResult.Success);
    }
	
	/// <summary>
	/// Same start-time record as InitWaitAction, under the same dictionary.
	/// </summary>
	public override Behave.Runtime.BehaveResult InitDurationDecorator(Behave.Runtime.Tree sender) {
		m_Timer[sender.ActiveStringParameter] = Time.time;
        return (Behave.Runtime.BehaveResult.Running);
    }

    /// <summary>
    /// Runs the child while under the time limit, then fails, cutting the child off.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickDurationDecorator(Behave.Runtime.Tree sender) {
		if((Time.time - m_Timer[sender.ActiveStringParameter]) < sender.ActiveFloatParameter)
			return (Behave.Runtime.BehaveResult.Running);
        return (Behave.Runtime.BehaveResult.Failure);
    }

    /// <summary>
    /// Returns false while paused, with no target, in Creative mode, for loot, beyond attackRange,
    /// outside the forward cone, or with solid terrain on the line between the two centres.
    /// </summary>
    public bool CanAttack(){
		
		if(Inventory.isPaused)
			return false;

        if(target == null){
			return false;
		}
		
		if(TerrainLoader.Mode == WorldMode.Creative)
			return false;
		
		//range check
		Vector3 dif = target.transform.position - transform.position;
		if(target.CompareTag("Loot"))
			return false;
		if(DistanceToTarget() > attackRange)
			return false;

		Vector3 forward = transform.forward;

		// Compares in 3D, so a target far above or below fails the cone even straight ahead; a
		// target at 90° gives cosine 0, below the 0.3 default.
		float cosine = Vector3.Dot(dif.normalized, forward);
		//fron check
		if(cosine < attackForwardCosine)
			return false;
		
		if(terrainLoader.RayCastForSolid(target.transform.position, transform.position)){
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Casts between the target's and this mob's positions for solid voxels; this overload needs a
	/// non-null target.
	/// </summary>
	public bool TroughtWall(){
		if(terrainLoader.RayCastForSolid(target.transform.position, transform.position)){
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Same terrain test for any object; SearchForTarget uses it to skip candidates behind walls.
	/// </summary>
	public bool TroughtWall(GameObject checkTarget){
		if(terrainLoader.RayCastForSolid(checkTarget.transform.position, transform.position)){
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Same gates as CanAttack but with no range or loot check, so ranged attacks work at any
	/// distance with a clear line and facing.
	/// </summary>
	public bool CanAttackFireball(){
		
		if(Inventory.isPaused)
			return false;
		
        if(target == null){
			return false;
		}
		
		if(TerrainLoader.Mode == WorldMode.Creative)
			return false;
		
		//range check
		Vector3 forward = transform.forward;

		Vector3 dif = target.transform.position - transform.position;
		float cosine = Vector3.Dot(dif.normalized, forward);
		
		//fron check
		if(cosine < attackForwardCosine){
			return false;
		}
		if(TroughtWall()){
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Picks a random horizontal heading from the unit square, left unnormalized (up to about 1.41
	/// long), and faces it.
	/// </summary>
	public override Behave.Runtime.BehaveResult InitRandomRotateAction(Behave.Runtime.Tree sender){
		direction = new Vector3(UnityEngine.Random.Range(-1f,1f), 0, UnityEngine.Random.Range(-1f, 1f));
		
		motor.lookat = Quaternion.LookRotation(direction);
		return (Behave.Runtime.BehaveResult.Running);
	}
	
	/// <summary>
	/// Faces the target, or avoidDirection near a wall, and moves along the current facing at full
	/// speed, so turning is left to the motor.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickSeekTargetAction(Behave.Runtime.Tree sender){
		direction = target.transform.position - transform.position;
		direction.Normalize();
		
		if((!motor.swimming.swimming && !seekUpDown && !motor.flying.flying) || waterSurfaceMovement)
			direction.y = 0;
		
		if(!motor.swimming.swimming && canOnlySwimming)
			return (Behave.Runtime.BehaveResult.Success);
		
		if(!obstacle)
		{
			if (direction.sqrMagnitude > 0.001f)
				motor.lookat = Quaternion.LookRotation(direction);
		} else
		{
			if(avoidDirection.sqrMagnitude > 0.001f)
				motor.lookat = Quaternion.LookRotation(avoidDirection);
		}
		
		// Move input is set only while out of attack position; the Success below hands control to
		// the attack node.
		if(!CanAttack())
			motor.SetInputMoveDirection(AICharacterMotor.MovementType.Genearal, transform.forward * motor.movement.maxForwardSpeed);
						
		ChasingTalk();
		if(CanAttack()) {
		    return (Behave.Runtime.BehaveResult.Success);
		}

		
		return (Behave.Runtime.BehaveResult.Running);
	}
	
	/// <summary>
	/// Unlike TickSeekTargetAction it keeps pushing forward even in range, and also succeeds when
	/// the target is more than 5 units above.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickDragonSeekTargetAction(Behave.Runtime.Tree sender){
		direction = target.transform.position - transform.position;
		direction.Normalize();
		
		if((!motor.swimming.swimming && !seekUpDown && !motor.flying.flying) || waterSurfaceMovement)
			direction.y = 0;
		
		if(!motor.swimming.swimming && canOnlySwimming)
			return (Behave.Runtime.BehaveResult.Success);
		
		if(!obstacle)
		{
				motor.lookat = Quaternion.LookRotation(direction);
		} else
		{
			if(avoidDirection.sqrMagnitude > 0.001f)
				motor.lookat = Quaternion.LookRotation(avoidDirection);
		}
		
		motor.SetInputMoveDirection(AICharacterMotor.MovementType.Genearal, transform.forward * motor.movement.maxForwardSpeed);
						
		ChasingTalk();
		if(CanAttack()) {
		    return (Behave.Runtime.BehaveResult.Success);
		}
		
		if(target.transform.position.y > transform.position.y + 5){
			return (Behave.Runtime.BehaveResult.Success);		
		}
		return (Behave.Runtime.BehaveResult.Running);
		
	}
	
	/// <summary>
	/// Returns Success only when there is no player or a water-only mob is on land; otherwise an
	/// enclosing decorator must end it.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickSeekPlayerAction(Behave.Runtime.Tree sender){
		
		if(player == null){
			return (Behave.Runtime.BehaveResult.Success);
		}
		
		direction = player.transform.position - transform.position;
		direction.Normalize();
		
		if((!motor.swimming.swimming && !seekUpDown && !motor.flying.flying) || waterSurfaceMovement)
			direction.y = 0;
		
		if(!motor.swimming.swimming && canOnlySwimming)
			return (Behave.Runtime.BehaveResult.Success);
		
		if(!obstacle)
		{
				motor.lookat = Quaternion.LookRotation(direction);
		} else
		{
			if(avoidDirection.sqrMagnitude > 0.001f)
				motor.lookat = Quaternion.LookRotation(avoidDirection);
		}
		
		motor.SetInputMoveDirection(AICharacterMotor.MovementType.Genearal, transform.forward * motor.movement.maxForwardSpeed);
		
		return (Behave.Runtime.BehaveResult.Running);
	}
		
	/// <summary>
	/// Also succeeds once the player is more than 5 units above, like the dragon target seek.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickDragonSeekPlayerAction(Behave.Runtime.Tree sender){
		
		if(player == null){
			return (Behave.Runtime.BehaveResult.Success);
		}
		
		direction = player.transform.position - transform.position;
		direction.Normalize();
		
		if((!motor.swimming.swimming && !seekUpDown && !motor.flying.flying) || waterSurfaceMovement)
			direction.y = 0;
		
		if(!motor.swimming.swimming && canOnlySwimming)
			return (Behave.Runtime.BehaveResult.Success);
		
		if(!obstacle)
		{
				motor.lookat = Quaternion.LookRotation(direction);
		} else
		{
			if(avoidDirection.sqrMagnitude > 0.001f)
				motor.lookat = Quaternion.LookRotation(avoidDirection);
		}
		
		motor.SetInputMoveDirection(AICharacterMotor.MovementType.Genearal, transform.forward * motor.movement.maxForwardSpeed);
		
		if(player.transform.position.y > transform.position.y + 5){
			return (Behave.Runtime.BehaveResult.Success);		
		}
		return (Behave.Runtime.BehaveResult.Running);
		
	}

	public Behave.Runtime.BehaveResult InitLookAtTargetAction(Behave.Runtime.Tree sender){
		return (Behave.Runtime.BehaveResult.Running);		
	}
	
	/// <summary>
	/// Faces the target without moving; the vertical part is kept only when swimming or seekUpDown
	/// is set, and waterSurfaceMovement flattens it.
	/// </summary>
	public Behave.Runtime.BehaveResult TickLookAtTargetAction(Behave.Runtime.Tree sender){
		if(target == null){
			return (Behave.Runtime.BehaveResult.Success);
		}
		
		direction = target.transform.position - transform.position;
		
		if((!motor.swimming.swimming && !seekUpDown) || waterSurfaceMovement)
			direction.y = 0;
		
		if(!motor.swimming.swimming && canOnlySwimming)
			return (Behave.Runtime.BehaveResult.Success);
		
		motor.lookat = Quaternion.LookRotation(direction);
		
		return (Behave.Runtime.BehaveResult.Running);
	}
	
	public override Behave.Runtime.BehaveResult InitFacePlayerAction(Behave.Runtime.Tree sender){
		return (Behave.Runtime.BehaveResult.Running);		
	}
	
	/// <summary>
	/// Player version of TickLookAtTargetAction; Success when there is no player.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickFacePlayerAction(Behave.Runtime.Tree sender){
		if(player == null){
			return (Behave.Runtime.BehaveResult.Success);
		}
		
		direction = player.transform.position - transform.position;
		
		if((!motor.swimming.swimming && !seekUpDown) || waterSurfaceMovement)
			direction.y = 0;
		
		if(!motor.swimming.swimming && canOnlySwimming)
			return (Behave.Runtime.BehaveResult.Success);
		
		motor.lookat = Quaternion.LookRotation(direction);
		
		return (Behave.Runtime.BehaveResult.Running);
	}
	
	public override Behave.Runtime.BehaveResult InitLandingAction(Behave.Runtime.Tree sender){
		
		return (Behave.Runtime.BehaveResult.Running);		
	}
	
	/// <summary>
	/// Keeps the current heading but levels it, so a mob coming out of flight stops pitching.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickLandingAction(Behave.Runtime.Tree sender){
		direction = transform.forward;
		direction.y = 0;
		motor.lookat = Quaternion.LookRotation(direction);
		
		return (Behave.Runtime.BehaveResult.Running);		
	}
	
	/// <summary>
	/// Aborts the child as soon as the world is in Creative mode.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickWhileNotCreativeDecorator(Behave.Runtime.Tree sender) {
		if(TerrainLoader.Mode == WorldMode.Creative){
				
			return (Behave.Runtime.BehaveResult.Failure);
		}
		return (Behave.Runtime.BehaveResult.Running);
	}
	
	/// <summary>
	/// Compares squared distances: with parameter 5 it fails once the target is closer than 5 (25
	/// squared); no target counts as out of range.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickWhileTargetNotInRangeDecorator(Behave.Runtime.Tree sender) {
		if(target == null){
			return (Behave.Runtime.BehaveResult.Running);
		}
		
		float tmpDist = (target.transform.position - transform.position).sqrMagnitude;
		
		if(tmpDist <( sender.ActiveFloatParameter*sender.ActiveFloatParameter)){	
			return (Behave.Runtime.BehaveResult.Failure);
		}
		return (Behave.Runtime.BehaveResult.Running);
	}
	
	/// <summary>
	/// Player version; no player counts as out of range, so it keeps running.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickWhilePlayerNotInRangeDecorator(Behave.Runtime.Tree sender) {
		if(player == null){
			return (Behave.Runtime.BehaveResult.Running);
		}
		
		float tmpDist = (player.transform.position - transform.position).sqrMagnitude;
		
		if(tmpDist < (sender.ActiveFloatParameter*sender.ActiveFloatParameter)){	
			return (Behave.Runtime.BehaveResult.Failure);
		}		
		return (Behave.Runtime.BehaveResult.Running);
	}
	
	/// <summary>
	/// Pets count here too, so the player-facing branch also runs against pets.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickWhileTargetIsPlayerDecorator(Behave.Runtime.Tree sender) {
		if(target == null){
			return (Behave.Runtime.BehaveResult.Failure);
		}
		
		if(target.CompareTag("Player") || target.CompareTag("Pet")){	
			return (Behave.Runtime.BehaveResult.Running);
		}	
		return (Behave.Runtime.BehaveResult.Failure);
	}
	
	/// <summary>
	/// Runs while the target is another mob: Enemy, NPC or Animal tag.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickWhileTargetIsMobDecorator(Behave.Runtime.Tree sender) {
		if(target == null){
			return (Behave.Runtime.BehaveResult.Failure);
		}
		
		if(target.CompareTag("Enemy") || target.CompareTag("NPC") || target.CompareTag("Animal")){	
			return (Behave.Runtime.BehaveResult.Running);
		}	
		return (Behave.Runtime.BehaveResult.Failure);
	}
	
	/// <summary>
	/// Runs while the target is a loot object.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickWhileTargetIsLootDecorator(Behave.Runtime.Tree sender) {
		if(target == null){
			return (Behave.Runtime.BehaveResult.Failure);
		}
		
		if(target.CompareTag("Loot")){	
			return (Behave.Runtime.BehaveResult.Running);
		}	
		return (Behave.Runtime.BehaveResult.Failure);
	}
	
	/// <summary>
	/// Runs while the target is the fishing hook's bite.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickWhileTargetIsBiteDecorator(Behave.Runtime.Tree sender) {
		if(target == null){
			return (Behave.Runtime.BehaveResult.Failure);
		}
		
		if(target.CompareTag("Bite")){	
			return (Behave.Runtime.BehaveResult.Running);
		}	
		return (Behave.Runtime.BehaveResult.Failure);
	}
	
	/// <summary>
	/// Aborts the child once health reports death.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickWhileAliveDecorator(Behave.Runtime.Tree sender) {
		if(!health.IsDead()){	
			return (Behave.Runtime.BehaveResult.Running);
		}	
		return (Behave.Runtime.BehaveResult.Failure);
	}
	
	public override Behave.Runtime.BehaveResult InitIsAliveAction(Behave.Runtime.Tree sender){
		return (Behave.Runtime.BehaveResult.Running);
	}

	/// <summary>
	/// Succeeds once while alive and fails once dead.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickIsAliveAction(Behave.Runtime.Tree sender){
		if(!health.IsDead()){
			return (Behave.Runtime.BehaveResult.Success);		
		}
		return (Behave.Runtime.BehaveResult.Failure);
	}
		
	/// <summary>
	/// Re-checks CanAttack every tick, so the child is cut off when the target moves out of range,
	/// cone or line of sight.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickIfCanAttackDecorator(Behave.Runtime.Tree sender) {
		if(CanAttack()){	
			return (Behave.Runtime.BehaveResult.Running);
		}	
		return (Behave.Runtime.BehaveResult.Failure);
	}
	
	/// <summary>
	/// Complement of the not-in-range decorator: exactly at the radius this fails and that one
	/// keeps running; no target fails here.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickWhileTargetInRangeDecorator(Behave.Runtime.Tree sender) {
		if(target == null){
			return (Behave.Runtime.BehaveResult.Failure);
		}
		
		float tmpDist = (target.transform.position - transform.position).sqrMagnitude;
		
		if(tmpDist >= (sender.ActiveFloatParameter*sender.ActiveFloatParameter)){	
			return (Behave.Runtime.BehaveResult.Failure);
		}
		return (Behave.Runtime.BehaveResult.Running);
	}
	
	/// <summary>
	/// Player version of TickWhileTargetInRangeDecorator; no player fails.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickWhilePlayerInRangeDecorator(Behave.Runtime.Tree sender) {
		if(player == null){
			return (Behave.Runtime.BehaveResult.Failure);
		}
		
		float tmpDist = (player.transform.position - transform.position).sqrMagnitude;
		
		if(tmpDist >= (sender.ActiveFloatParameter*sender.ActiveFloatParameter)){	
			return (Behave.Runtime.BehaveResult.Failure);
		}
		return (Behave.Runtime.BehaveResult.Running);
	}
	
	/// <summary>
	/// Parameter is a fraction of max health: 0.3 with max 200 keeps the child running while
	/// current health is at least 60.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickWhileHealthDecorator(Behave.Runtime.Tree sender) {
        if (health.curHealth >= (health.maxHealth * sender.ActiveFloatParameter)) {	
			return (Behave.Runtime.BehaveResult.Running);
		}
		return (Behave.Runtime.BehaveResult.Failure);
	}
	
	/// <summary>
	/// Complement of TickWhileHealthDecorator: runs while strictly below the fraction.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickWhileNotHealthDecorator(Behave.Runtime.Tree sender) {
		if(health.curHealth < (health.maxHealth * sender.ActiveFloatParameter)){	
			return (Behave.Runtime.BehaveResult.Running);
		}
		return (Behave.Runtime.BehaveResult.Failure);
	}

	public override Behave.Runtime.BehaveResult InitEvadeTargetAction(Behave.Runtime.Tree sender){
		return (Behave.Runtime.BehaveResult.Running);
	}
	
	public override Behave.Runtime.BehaveResult TickEvadeTargetAction(Behave.Runtime.Tree sender){
		
		// This local heading hides the field, so evading leaves the shared direction untouched for
		// later nodes.
		Vector3 direction = -target.transform.position + transform.position;
		direction.Normalize();
				
		if((!motor.swimming.swimming && !seekUpDown) || waterSurfaceMovement)
			direction.y = 0;
		
		if(!motor.swimming.swimming && canOnlySwimming)
			return (Behave.Runtime.BehaveResult.Success);
		
		if(!obstacle)
		{
				motor.lookat = Quaternion.LookRotation(direction);
		} else
		{
			if(avoidDirection.sqrMagnitude > 0.001f)
				motor.lookat = Quaternion.LookRotation(avoidDirection);
		}
		
		// Flees along the current facing at twice the normal forward speed.
		motor.SetInputMoveDirection(AICharacterMotor.MovementType.Genearal, transform.forward * motor.movement.maxForwardSpeed*2);
						
		AvoidTalk();
		
		// The string parameter "Once" makes the node succeed after a single flee step.
		if (sender.ActiveStringParameter == "Once") {
		    return (Behave.Runtime.BehaveResult.Success);
		}

		
		return (Behave.Runtime.BehaveResult.Running);
	}
	
	/// <summary>
	/// Always succeeds, whether or not a hit landed, so the tree moves on either way.
	/// </summary>
	public override Behave.Runtime.BehaveResult InitAttackAction(Behave.Runtime.Tree sender) {
		if(CanAttack()){
			HealthBase targetHealthBase = target.GetComponent<HealthBase>();
			if(targetHealthBase != null) {
				// Damage is negative for Attacked; hunger scales it, so attackDamage 10 with
				// hungerDamage 0.5 deals -5.
				float damage = -attackDamage;
				// decrease atack damage based on hunger level
				if (hunger != null){
					damage *= hunger.hungerDamage;
				}
				targetHealthBase.Attacked(damage, health, null);
				// Death is checked after this hit, so the kill line and the analytics event come
				// from the blow that killed.
				if(targetHealthBase.IsDead()) {
					KillTalk();
					Analytics.LogEvent("Killed", new[]{"by:"+gameObject.name, "what:"+target.gameObject.name});
				}
				
				if(attackParticles != null)
				{
					GameObject particles = GameObject.Instantiate(attackParticles, particlesSpawnPoint.position, transform.rotation) as GameObject;
				}
				
			} else if (canBeFished && target.CompareTag("Bite"))
			{
				Hook hook = target.GetComponent<Hook>();
				float attack = -biteAttack;
				hook.Bite(attack, health);
			}
			ChasingTalk();
		}
		return (Behave.Runtime.BehaveResult.Success);
	}

	/// <summary>
	/// Dispatches on the string parameter to one ranged or support attack; an unknown string does
	/// nothing, and the node always succeeds.
	/// </summary>
	public override Behave.Runtime.BehaveResult InitAttackWizardAction(Behave.Runtime.Tree sender) {
		if(sender.ActiveStringParameter == "Fireball"){
			if(CanAttackFireball())
			{
                if (fireball.fireballs.Length > 0)
                {
                    // Integer Random.Range excludes the maximum, so any index from 0 to Length-1
                    // can come out.
                    int indx = UnityEngine.Random.Range(0, fireball.fireballs.Length);
                    GameObject go = GameObject.Instantiate(fireball.fireballs[indx].fireBall, fireball.fireballs[indx].spawnPoint.position, transform.rotation) as GameObject;
                    Homing homing = go.GetComponent<Homing>();
                    homing.InitSettings(target.transform, gameObject, fireball.speed, fireball.rotationSpeed, fireball.radius, fireball.demage, fireball.cantHitPlayer);
                }
			}
		} else if(sender.ActiveStringParameter == "PhoenixFireballs"){
			PhoenixFireballs(true);
		} else if(sender.ActiveStringParameter == "OnyxFireballs"){
			PhoenixFireballs(false);
		} else if(sender.ActiveStringParameter == "EldriarFireballs"){
			// The float parameter is the interval in seconds between shots in each sequence.
			EldriarFireballs(sender.ActiveFloatParameter, false);
		} else if(sender.ActiveStringParameter == "MagicBlast"){
			MagicBlast(false);
		} else if(sender.ActiveStringParameter == "OnyxBlast"){
			MagicBlast(true);
		} else if(sender.ActiveStringParameter == "Heal"){
			if(healEffect != null)
			{
				GameObject effect = Instantiate(healEffect, new Vector3(transform.position.x, transform.position.y+effectOffset, transform.position.z), transform.rotation) as GameObject;
				effect.transform.parent = gameObject.transform;
			}
			// Heals by the float parameter after spawning the heal effect, which is parented so it
			// follows the mob.
			health.AddjustCurrentHealth(sender.ActiveFloatParameter);
		} else if(sender.ActiveStringParameter == "ShootArrow")
		{
			if(CanAttackFireball())			
			{
                if (fireball.fireballs.Length > 0)
                {
                    int indx = UnityEngine.Random.Range(0, fireball.fireballs.Length);
                    GameObject go = Instantiate(fireball.fireballs[indx].fireBall, fireball.fireballs[indx].spawnPoint.position, transform.rotation) as GameObject;
                    ItemMotor motor = go.GetComponent<ItemMotor>();
                    // The arrow flies straight at the target's current position, with speed
                    // fireball.force (12 by default).
                    motor.velocity = (target.transform.position - transform.position).normalized * fireball.force;

                    EnemyArrow arrow = go.GetComponent<EnemyArrow>();
                    if (arrow != null)
                    {
                        arrow.AssignUser(gameObject, attackDamage);
                    }
                }
			}
		}
		ChasingTalk();
		return (Behave.Runtime.BehaveResult.Success);
	}
	
	/// <summary>
	/// Damages every collider within attackRange, scaled linearly by distance to its bounds:
	/// attackRange 3, distance 1.5, attackDamage 20 gives 10.
	/// </summary>
	public void MagicBlast(bool cantHitPlayer){
		if(blastEffect != null)
		{
			GameObject go = GameObject.Instantiate(blastEffect, new Vector3(transform.position.x, transform.position.y+effectOffset, transform.position.z), transform.rotation) as GameObject;
            go.transform.parent = gameObject.transform;
		}
		
		Vector3 pos = transform.position;
        Collider[] Colliders = Physics.OverlapSphere(pos, attackRange);
        
		foreach (Collider hit in Colliders){
			// With cantHitPlayer, a pet or the player is skipped, and the colliders after it are
			// still hit.
			if(cantHitPlayer && (hit.gameObject.CompareTag("Pet") || hit.gameObject.CompareTag("Player")))
				continue;
			// Measuring to the closest point on the bounds means a large body touching the centre
			// takes full damage.
			Vector3 closest = hit.ClosestPointOnBounds(pos);
            var distance = Vector3.Distance(closest, pos);


            float hitPoints = 1.0f - Mathf.Clamp01(distance / attackRange);

			hitPoints *= attackDamage;
			
			Health targetHealth = hit.GetComponent<Health>();
			PlayerHealth targetPlayerHealth = hit.GetComponent<PlayerHealth>();
			
			// The caster's own Health is skipped; player health is reached separately through
			// PlayerHealth.
			if(targetHealth != null && targetHealth.gameObject != gameObject)
			{
				targetHealth.Attacked(-hitPoints, health, null);
			}
            if(targetPlayerHealth != null)
            {
                targetPlayerHealth.GetAttacked(-hitPoints);
            }
		}
    }
	
	
	
	/// <summary>
	/// Gated by pet level: at 29 and up it fires five fireballs, at 39 one meteor is added, 44
	/// gives two and 49 gives three; level 45 gives fireballs plus two meteors.
	/// </summary>
	public void EldriarFireballs(float frequency, bool destroyTerrain)
	{
		PetExperience petExp = gameObject.GetComponent<PetExperience>();
		if(petExp != null && petExp.curLvl >= 29)
		{
			StartCoroutine(FireballsSequence(frequency, destroyTerrain));
			if(petExp.curLvl >= 39)
			{
				int count = 1;
				if(petExp.curLvl >= 49)
					count = 3;
				else if(petExp.curLvl >= 44)
					count = 2;
				StartCoroutine(MeteorSequence(frequency, count, destroyTerrain));
			}
		}
	}
	
	/// <summary>
	/// Fires five untargeted shots from entry 0, one every `frequency` seconds, each with a random
	/// roll and a yaw of -15 to 14 degrees.
	/// </summary>
	public IEnumerator FireballsSequence(float frequency, bool destroyTerrain){
		int count = 5;
		while(count > 0)
		{	
            if (fireball.fireballs.Length > 0)
            {
                GameObject go = GameObject.Instantiate(fireball.fireballs[0].fireBall, fireball.fireballs[0].spawnPoint.position, transform.rotation) as GameObject;
                
                go.transform.Rotate(0, 0, UnityEngine.Random.Range(0, 360));
                go.transform.Rotate(0, UnityEngine.Random.Range(-15, 15), 0);
                Homing homing = go.GetComponent<Homing>();
                // Integer ranges exclude the maximum: speed changes by -2 to +1, and the
                // next-to-last random argument is 2 or 3.
                homing.InitSettings(null, gameObject, fireball.speed + UnityEngine.Random.Range(-2, 2), fireball.rotationSpeed, fireball.radius, fireball.demage, fireball.cantHitPlayer, false, null, UnityEngine.Random.Range(2, 4), false, destroyTerrain);
            }

            count--;
			yield return new WaitForSeconds(frequency);
		}
		yield return new WaitForEndOfFrame();
	}
	
	/// <summary>
	/// Does nothing unless the inventory database has an item named "Dragon Meteor"; each meteor
	/// runs its own coroutine, so they overlap.
	/// </summary>
	public IEnumerator MeteorSequence(float frequency, float count, bool destroyTerrain){
		InvBaseItem meteorItem = InvDatabase.FindByName("Dragon Meteor");
		if(meteorItem != null)
		{
			while(count > 0)
			{
				Debug.LogWarning("Spawning meteor with count: "+count);
                if (fireball.fireballs.Length > 1)
                {
                    // Speed is 7 to 12 and scale 3 to 5, with the explosion radius twice the
                    // scale: scale 4 gives 8.
                    int meteorSpeed = UnityEngine.Random.Range(7, 13);
                    int scale = UnityEngine.Random.Range(3, 6);
                    StartCoroutine(SpawnMeteor(fireball.fireballs[1].fireBall, gameObject, meteorItem, scale, meteorSpeed, scale * 2, fireball.demage, fireball.cantHitPlayer));
                }
                count--;
				yield return new WaitForSeconds(frequency);
			}
		}
		yield return new WaitForEndOfFrame();
	}
	
	/// <summary>
	/// Needs a player to exist, then drops a downward-facing meteor from 30 units above a random
	/// point up to 5 units from this mob.
	/// </summary>
	public IEnumerator SpawnMeteor(GameObject meteorPrefab, GameObject user, InvBaseItem meteorItem, float size, float flySpeed, float explosionRadius, float damage, bool cantHitPlayer){
		
		if(player != null)
		{
			// The cast puts the circle's y into the vector's y, which is then used as the z offset
			// below.
			Vector3 randomDirection = (Vector3)UnityEngine.Random.insideUnitCircle.normalized * UnityEngine.Random.Range(0f, 5f);
			
			Vector3 randomPosition = new Vector3(randomDirection.x , 30.0f , randomDirection.y) + transform.position;
			
			Quaternion rotation = Quaternion.Euler(90, 0, 0);
			
			if(childEffect != null)
			{
				Instantiate(childEffect, randomPosition, rotation);
			}
			// The child effect marks the spot half a second before the meteor appears.
			yield return new WaitForSeconds(0.5f);
			
			GameObject prefab = Instantiate(meteorPrefab, randomPosition, rotation) as GameObject;
			prefab.transform.localScale = new Vector3(size,size,size);
			
			prefab.transform.Rotate(0, 0, UnityEngine.Random.Range(0, 360));
			prefab.transform.Rotate(0, UnityEngine.Random.Range(-40, 40), 0);
			Homing homing = prefab.GetComponent<Homing>();
			homing.InitSettings(null, user, flySpeed , 0, explosionRadius, damage, cantHitPlayer, false, meteorItem, 30f, false, false);
		}
		yield return new WaitForEndOfFrame();
	}
	
	/// <summary>
	/// Glow was started by name so this StopCoroutine can restart it; the float parameter is the
	/// fade speed.
	/// </summary>
	public override Behave.Runtime.BehaveResult InitGlowAction(Behave.Runtime.Tree sender){
		
		if(dragonRenderer != null && dragonMaterial != null){
			StopCoroutine("Glow");
			StartCoroutine("Glow", sender.ActiveFloatParameter);
		}
		return (Behave.Runtime.BehaveResult.Success);	
	}
	
	/// <summary>
	/// Ramps glow up at fadeSpeed per second, holds for 5 s, then ramps down: fadeSpeed 2 takes 0.5
	/// s each way. A restart picks up from the current glowPercent.
	/// </summary>
	public IEnumerator Glow(float fadeSpeed){		
		while(glowPercent < 1.0f){
			glowPercent += Time.deltaTime * fadeSpeed;
			if(glowPercent > 1.0f)
				glowPercent = 1.0f;
			if(dragonMaterial != null)
				dragonMaterial.SetColor("_EmissionColor", Color.Lerp (minGlowColor, maxGlowColor, glowPercent));
			yield return new WaitForEndOfFrame();
		}
		yield return new WaitForSeconds(5.0f);
		while(glowPercent > 0){
			glowPercent -= Time.deltaTime * fadeSpeed;
			if(glowPercent < 0)
				glowPercent = 0;			
			if(dragonMaterial != null)
				dragonMaterial.SetColor("_EmissionColor", Color.Lerp(minGlowColor, maxGlowColor, glowPercent));
			yield return new WaitForEndOfFrame();
		}
	}
	
	/// <summary>
	/// Fires one homing shot from every entry at the target, with speed and turn rate each shifted
	/// by -3 to +2; the target must be non-null.
	/// </summary>
	public void PhoenixFireballs(bool destroyTerrain){
        if (fireball.fireballs.Length > 0)
        {
            for (int i = 0; i < fireball.fireballs.Length; i++)
            {
                GameObject go = GameObject.Instantiate(fireball.fireballs[i].fireBall, fireball.fireballs[i].spawnPoint.position, transform.rotation) as GameObject;
                Homing homing = go.GetComponent<Homing>();
                homing.InitSettings(target.transform, gameObject, fireball.speed + UnityEngine.Random.Range(-3, 3), fireball.rotationSpeed + UnityEngine.Random.Range(-3, 3), fireball.radius, fireball.demage, fireball.cantHitPlayer, false, null, UnityEngine.Random.Range(4, 10), true, destroyTerrain);
            }
        }
    }
	
	
	/// <summary>
	/// The string parameter "Free Rockets" launches without needing or using inventory rockets.
	/// </summary>
	public override Behave.Runtime.BehaveResult InitAttackMechRocketAction(Behave.Runtime.Tree sender){
		if(sender.ActiveStringParameter == "Free Rockets"){
			StartCoroutine(LaunchRocket(true));
		} else {
			StartCoroutine(LaunchRocket(false));
		}
		return (Behave.Runtime.BehaveResult.Success);
	}
	
	/// <summary>
	/// A free launch counts as one rocket and is not consumed; the model is shown again after 1 s
	/// whether or not anything was launched.
	/// </summary>
	IEnumerator LaunchRocket(bool freeRockets){
		int rockets;
		if(freeRockets)
			rockets = 1;
		else
			rockets = rocketsCount;
		if(CanAttackFireball() && rockets > 0)
		{
            if (fireball.fireballs.Length > 0)
            {
                fireballModel.SetActive(false);

                int indx = UnityEngine.Random.Range(0, fireball.fireballs.Length);
                GameObject go = GameObject.Instantiate(fireball.fireballs[indx].fireBall, fireball.fireballs[indx].spawnPoint.position, transform.rotation) as GameObject;
                Homing homing = go.GetComponent<Homing>();
                homing.InitSettings(target.transform, gameObject, fireball.speed, fireball.rotationSpeed, fireball.radius, fireball.demage + attackDamage, fireball.cantHitPlayer);
                if (!freeRockets)
                    inventory.Consume("Rockets");
                Debug.Log("Homing missile launched");
            }
		}
		yield return new WaitForSeconds(1.0f);
		fireballModel.SetActive(true);
	}
	
	/// <summary>
	/// Runs while the inventory holds at least one rocket.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickWhileHaveRocketsDecorator(Behave.Runtime.Tree sender) {
		int rockets = rocketsCount;
		if(rockets < 1){
			return (Behave.Runtime.BehaveResult.Failure);
		}
		return (Behave.Runtime.BehaveResult.Running);
	}
	
	public override Behave.Runtime.BehaveResult InitAttackSnowballsAction(Behave.Runtime.Tree sender){
		StartCoroutine(ThrowSnowball());
		return (Behave.Runtime.BehaveResult.Success);
	}
	
	/// <summary>
	/// The snow count is read before the 0.3 s wind-up, during which the model is shown in hand.
	/// </summary>
	IEnumerator ThrowSnowball(){
		int snowballs = snowCount;
		fireballModel.SetActive(true);
		yield return new WaitForSeconds(0.3f);
		if(CanAttackFireball() && snowballs > 0)
		{
            if (fireball.fireballs.Length > 0)
            {
                fireballModel.SetActive(false);

                int indx = UnityEngine.Random.Range(0, fireball.fireballs.Length);
                GameObject go = GameObject.Instantiate(fireball.fireballs[indx].fireBall, fireball.fireballs[indx].spawnPoint.position, transform.rotation) as GameObject;
                Homing homing = go.GetComponent<Homing>();
                homing.InitSettings(target.transform, gameObject, fireball.speed, fireball.rotationSpeed, fireball.radius, fireball.demage + attackDamage, fireball.cantHitPlayer);
                inventory.Consume("Snow");
            }
		}
		yield return new WaitForSeconds(1f);
	}
	
	/// <summary>
	/// Runs while the inventory holds any snow.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickWhileHaveSnowballsDecorator(Behave.Runtime.Tree sender) {
		int snowballs = snowCount;
		if(snowballs < 1){
			return (Behave.Runtime.BehaveResult.Failure);
		}
		return (Behave.Runtime.BehaveResult.Running);
	}
	
	public override Behave.Runtime.BehaveResult InitThrowSwordAction(Behave.Runtime.Tree sender){
		StartCoroutine(ThrowSword());
		return (Behave.Runtime.BehaveResult.Success);
	}
	
	/// <summary>
	/// Throws with no CanAttack check; the model returns after 0.5 s, and the final 1 s wait does
	/// not delay the tree, since Init has already returned.
	/// </summary>
	IEnumerator ThrowSword(){	
		if(fireball.fireballs.Length > 0)
		{
			fireballModel.SetActive(false);
			
			int indx = UnityEngine.Random.Range(0, fireball.fireballs.Length);
			GameObject go = GameObject.Instantiate(fireball.fireballs[indx].fireBall, fireball.fireballs[indx].spawnPoint.position, transform.rotation) as GameObject;
			ItemMotor motor = go.GetComponent<ItemMotor>();
			motor.velocity = (target.transform.position - transform.position).normalized * fireball.force;
			
			EnemyArrow arrow = go.GetComponent<EnemyArrow>();
			if(arrow != null){
				arrow.AssignUser(gameObject, attackDamage);
			}
		}
		yield return new WaitForSeconds(0.5f);
	
		fireballModel.SetActive(true);
		yield return new WaitForSeconds(1.0f);
	}
	
	/// <summary>
	/// Cross-fades to the named clip and jumps; TickJumpTowardTargetAction then supplies the
	/// forward push.
	/// </summary>
	public override Behave.Runtime.BehaveResult InitJumpTowardTargetAction(Behave.Runtime.Tree sender) {
		animation.CrossFade(sender.ActiveStringParameter, 0.3f);
		
		motor.SetInputJumpAuto();
		return (Behave.Runtime.BehaveResult.Running);
	}
   	
	public override Behave.Runtime.BehaveResult InitJumpAction(Behave.Runtime.Tree sender) {
		motor.SetInputJumpAuto();
		return (Behave.Runtime.BehaveResult.Success);
	}
	
	/// <summary>
	/// Faces the target and pushes along the current facing at maxForwardSpeed times the float
	/// parameter while in the air.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickJumpTowardTargetAction(Behave.Runtime.Tree sender) {
		Vector3 direction = target.transform.position - transform.position;
		if(!seekUpDown)
			direction.y = 0;
		motor.lookat = Quaternion.LookRotation(direction);

		direction.Normalize();
		motor.SetInputMoveDirection(AICharacterMotor.MovementType.Genearal, transform.forward * motor.movement.maxForwardSpeed * sender.ActiveFloatParameter);

		return (Behave.Runtime.BehaveResult.Running);
	}
	
	/// <summary>
	/// Spawns one child per call while live children number fewer than the float parameter; the
	/// list of children comes from the ForceSpawn callback and is checked only here.
	/// </summary>
	public override Behave.Runtime.BehaveResult InitSpawnChildAction(Behave.Runtime.Tree sender){
		
		// Removes children Unity has destroyed, which compare equal to null, so they no longer
		// count against the cap.
		children = children.Where(c => c != null).ToList();
		
		if(children.Count < sender.ActiveFloatParameter){
			
			//find a place to spawn within radius
			Vector3 position = transform.position;
			Vector2 rand = UnityEngine.Random.insideUnitCircle.normalized * UnityEngine.Random.Range(childRange, childRange + 2.0f);
			Vector3 offsetPosition = new Vector3(rand.x , childOffset , rand.y) + position;
			
			
			// The spawn id is the text after the last '/', so "Folder/Name" becomes "Name"; a
			// string without '/' is used whole.
			int start = sender.ActiveStringParameter.LastIndexOf("/")+1;
			string spawnID = sender.ActiveStringParameter.Substring(start);
			MOBTypes spawnMOB = Helper.ParseEnum<MOBTypes>(spawnID);
			
			for(int i = 0; i < children.Count; i++) {
				if (children[i].name == spawnID + "(Clone)" && !spawnSameIdChild) {
					Debug.Log("Tryed to spawn children what allready exist (abort): "+children[i].name);
					return (Behave.Runtime.BehaveResult.Running);
				}
			}
			

            // Casting to int truncates toward zero, so -2.7 becomes -2 rather than -3.
            manager.ForceSpawn(new Vector3i((int)offsetPosition.x, (int)offsetPosition.y, (int)offsetPosition.z), spawnMOB, -1, AddChild);
		}
		
		return (Behave.Runtime.BehaveResult.Running);
	}
	
	/// <summary>
	/// Callback from ForceSpawn that records each spawned child for the cap and for cleanup.
	/// </summary>
	private void AddChild(GameObject child){
		children.Add(child);
	}
		
	/// <summary>
	/// Disabling the mob also kills its children and frees the material, through OnDestory.
	/// </summary>
	public void OnDisable() {
		OnDestory();
	}
	
	//kill all spawned
	public void OnDestory() {
		
		
		// A very large negative health change is sent to each surviving child; receivers without
		// the method are ignored.
		foreach(GameObject c in children){
			if(c != null){
				c.SendMessage("AddjustCurrentHealth", -100000, SendMessageOptions.DontRequireReceiver );
			}	
		}
		
		// Frees the per-renderer material copy made in Start.
		if(dragonMaterial != null) {
			DestroyImmediate(dragonMaterial);
		}
	}
	
	public override Behave.Runtime.BehaveResult InitDestroyAction(Behave.Runtime.Tree sender){
		Destroy(gameObject);
		return (Behave.Runtime.BehaveResult.Success);
	}
	
	/// <summary>
	/// The spLog flag is true when the current target is the player or a pet.
	/// </summary>
	public override Behave.Runtime.BehaveResult InitNotifyDeathAction(Behave.Runtime.Tree sender){
		bool spLog = (target == player || PetList.IsPet(target));
		health.NotifyDeath(spLog);
		return (Behave.Runtime.BehaveResult.Success);
	}
	
	public override Behave.Runtime.BehaveResult InitAdjustExperienceAction(Behave.Runtime.Tree sender){
		return (Behave.Runtime.BehaveResult.Success);
	}
	
	public override Behave.Runtime.BehaveResult InitPetExperienceAction(Behave.Runtime.Tree sender){
		return (Behave.Runtime.BehaveResult.Success);
	}
	
	/// <summary>
	/// Runs the base behaviour, then tells components on this object that experience was lost.
	/// </summary>
	public override Behave.Runtime.BehaveResult InitPetLoseExperienceAction(Behave.Runtime.Tree sender){
		base.InitPetLoseExperienceAction (sender);
		gameObject.SendMessage("LostExp", SendMessageOptions.DontRequireReceiver);
		return (Behave.Runtime.BehaveResult.Success);
	}
	
	public override Behave.Runtime.BehaveResult InitDieEffectAction(Behave.Runtime.Tree sender){
		// Runs on MasterDatabase's instance so the effect coroutine survives this mob being
		// destroyed right after.
		MasterDatabase.instance.StartCoroutine(SpawnDeath());
		return (Behave.Runtime.BehaveResult.Success);	
	}
	
	/// <summary>
	/// The effect is activated 0.1 s after it is created.
	/// </summary>
	IEnumerator SpawnDeath(){
		GameObject effect = Instantiate(dieEffect, new Vector3(transform.position.x, transform.position.y+effectOffset, transform.position.z), transform.rotation) as GameObject;
		yield return new WaitForSeconds(0.1f);
		effect.SetActive(true);
	}
	
	/// <summary>
	/// Fails on any tick where health dropped since the last tick, otherwise runs; previoushealth
	/// is refreshed every tick, so each hit fails once.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickWhileNotHitDecorator(Behave.Runtime.Tree sender) {
		if(health.curHealth < previoushealth || instantHitAnimation){
			if(health.curHealth >= previoushealth && instantHitAnimation){
				previoushealth = health.curHealth;
				return (Behave.Runtime.BehaveResult.Running);
			}
			previoushealth = health.curHealth;
			return (Behave.Runtime.BehaveResult.Failure);
		}
		previoushealth = health.curHealth;
		return (Behave.Runtime.BehaveResult.Running);
	}
	
	/// <summary>
	/// Runs while not angry; anger aborts the child.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickWhileNotAngryDecorator(Behave.Runtime.Tree sender) {
		if(health.angry){
			return (Behave.Runtime.BehaveResult.Failure);
		}
		return (Behave.Runtime.BehaveResult.Running);
	}
	
	public override Behave.Runtime.BehaveResult TickWhileAngryDecorator(Behave.Runtime.Tree sender) {
		if(health.angry){
			return (Behave.Runtime.BehaveResult.Running);
		}
		return (Behave.Runtime.BehaveResult.Failure);
	}
	
	/// <summary>
	/// Succeeds while flying, fails otherwise.
	/// </summary>
	public Behave.Runtime.BehaveResult TickIfFlyingDecorator(Behave.Runtime.Tree sender) {
		if(motor.flying.flying){
			return (Behave.Runtime.BehaveResult.Success);
		}
		return (Behave.Runtime.BehaveResult.Failure);
	}
	
	public Behave.Runtime.BehaveResult TickIfNotFlyingDecorator(Behave.Runtime.Tree sender) {
		if(motor.flying.flying){
			return (Behave.Runtime.BehaveResult.Failure);
		}
		return (Behave.Runtime.BehaveResult.Success);
	}

	/// <summary>
	/// Succeeds when the target is more than 5 units above; needs a non-null target.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickIfTargetHighDecorator(Behave.Runtime.Tree sender) {
		if(target.transform.position.y > transform.position.y + 5){	
			return (Behave.Runtime.BehaveResult.Success);
		}
		return (Behave.Runtime.BehaveResult.Failure);
	}
	
	/// <summary>
	/// Same height test for the player, failing when there is none.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickIfPlayerHighDecorator(Behave.Runtime.Tree sender) {
		if(player == null){
			return (Behave.Runtime.BehaveResult.Failure);
		}
		
		if(player.transform.position.y > transform.position.y + 5){	
			return (Behave.Runtime.BehaveResult.Success);
		}
		return (Behave.Runtime.BehaveResult.Failure);
	}
	
	/// <summary>
	/// The float parameter is the chance of success: 0.25 succeeds about a quarter of the time.
	/// </summary>
	public Behave.Runtime.BehaveResult TickIfRandomDecorator(Behave.Runtime.Tree sender) {
		if(UnityEngine.Random.value < sender.ActiveFloatParameter){
			return (Behave.Runtime.BehaveResult.Success);
		}
		return (Behave.Runtime.BehaveResult.Failure);
	}
	
	/// <summary>
	/// Swimming counts as grounded here and in the negated decorator below.
	/// </summary>
	public Behave.Runtime.BehaveResult TickIfGroundedDecorator(Behave.Runtime.Tree sender) {
		if(motor.grounded || motor.swimming.swimming){	
			return (Behave.Runtime.BehaveResult.Success);
		}
		return (Behave.Runtime.BehaveResult.Failure);
	}
	
	public Behave.Runtime.BehaveResult TickIfNotGroundedDecorator(Behave.Runtime.Tree sender) {
		if(motor.grounded || motor.swimming.swimming){	
			return (Behave.Runtime.BehaveResult.Failure);
		}
		return (Behave.Runtime.BehaveResult.Success);
	}
	
	/// <summary>
	/// BroadcastMessage reaches this object and all its children, and logs an error when nothing
	/// receives the named method.
	/// </summary>
	public override Behave.Runtime.BehaveResult InitSendMessageAction(Behave.Runtime.Tree sender) {
		BroadcastMessage(sender.ActiveStringParameter);
		return (Behave.Runtime.BehaveResult.Success);
	}
	
	/// <summary>
	/// Flying also enables vertical seeking, so seek and look actions keep the height difference.
	/// </summary>
	public Behave.Runtime.BehaveResult InitFlyAction(Behave.Runtime.Tree sender) {
		motor.flying.flying = true;
		seekUpDown = true;
		return (Behave.Runtime.BehaveResult.Success);
	}
	
	/// <summary>
	/// bool.Parse accepts "true" or "false" in any case and throws on anything else.
	/// </summary>
	public Behave.Runtime.BehaveResult InitEnableBreathAction(Behave.Runtime.Tree sender) {
		breathEffect.SetActive(bool.Parse(sender.ActiveStringParameter));
		return (Behave.Runtime.BehaveResult.Success);
	}
	
	/// <summary>
	/// Levels the stored heading and faces along it so the mob stops pitching when flight ends.
	/// </summary>
	public Behave.Runtime.BehaveResult InitStopFlyingAction(Behave.Runtime.Tree sender) {
		motor.flying.flying = false;
		seekUpDown = false;
		direction.y = 0;
		motor.lookat = Quaternion.LookRotation(direction);
		return (Behave.Runtime.BehaveResult.Success);
	}
	
	public override Behave.Runtime.BehaveResult InitTeleportToTargetAction(Behave.Runtime.Tree sender){
		
		Teleport(sender.ActiveFloatParameter);
		
		return (Behave.Runtime.BehaveResult.Success);
	}
	
	/// <summary>
	/// Lands on a random bearing 2 units past radius, at most, from the target, at the target's
	/// height, after a 0.5 s delay.
	/// </summary>
	public void Teleport(float radius){
		Vector2 rand = UnityEngine.Random.insideUnitCircle.normalized * UnityEngine.Random.Range(radius, radius + 2.0f);
		Vector3 position = new Vector3(rand.x , 0 , rand.y) + target.transform.position;
		
		StartCoroutine(_TeleportTo(position));
	}
	
	public void TeleportTo(Vector3 pos){
		StartCoroutine(_TeleportTo(pos));
	}
	
	public void SpawnTeleportEffect(){
		if(teleportEffect != null)
		{
			GameObject effect = Instantiate(teleportEffect, new Vector3(transform.position.x, transform.position.y+teleportEffectOffset, transform.position.z), transform.rotation) as GameObject;
			effect.transform.parent = gameObject.transform;
		}
	}
    /// <summary>
    /// The effect appears first and the move follows 0.5 s later, so the effect plays before the
    /// mob vanishes.
    /// </summary>
    IEnumerator _TeleportTo(Vector3 pos)
    {
        SpawnTeleportEffect();
        
        yield return new WaitForSeconds(0.5f);
        
        gameObject.transform.position = pos;
        if (target != null)
        {
            Vector3 targetVector = target.transform.position;
            if (!seekUpDown)
                targetVector.y = 0;
            motor.lookat = Quaternion.LookRotation(targetVector);
        }
    }
	
	/// <summary>
	/// Moves at once, unlike the delayed teleports; the effect is parented to the mob, so it moves
	/// along with it.
	/// </summary>
	public override Behave.Runtime.BehaveResult InitTeleportToPlayerAction(Behave.Runtime.Tree sender){
		
		SpawnTeleportEffect();
		
		Vector2 rand = UnityEngine.Random.insideUnitCircle.normalized * UnityEngine.Random.Range(sender.ActiveFloatParameter, sender.ActiveFloatParameter + 2.0f);
		
		Vector3 position = new Vector3(rand.x , 0 , rand.y) + player.transform.position;
		gameObject.transform.position = position;

		Vector3 direction = player.transform.position;
		if(!seekUpDown)
			direction.y = 0;
		motor.lookat = Quaternion.LookRotation(direction);
		
		return (Behave.Runtime.BehaveResult.Success);
	}
	
	/// <summary>
	/// The speech depends on the target's tag: attack lines for creatures, the player and pets,
	/// collection lines for loot.
	/// </summary>
	private void ChasingTalk(){
		if(speakControl != null && target != null){
			if(target.CompareTag("Enemy") || target.CompareTag("Animal") || target.CompareTag("Player") || target.CompareTag("NPC") || target.CompareTag("Pet")){
				speakControl.AttackSpeak();
			} else if(target.CompareTag("Loot")){
				speakControl.CollectLootSpeak();
			}
		}
	}
	
	private void KillTalk(){
		if(speakControl != null){
			speakControl.KillSpeak();
		}
	}
	
	private void AvoidTalk(){
		if(speakControl != null){
			speakControl.ScarySpeak();
		}
	}

	/// <summary>
	/// Plays the clip on the second character, and Idle cross-fades it back to idle 1.5 s later
	/// whether or not the clip has finished.
	/// </summary>
	public override Behave.Runtime.BehaveResult InitAnimateWizardAction(Behave.Runtime.Tree sender) {
		secondCharAnimation.CrossFade(sender.ActiveStringParameter, 0.3f);
		StartCoroutine(Idle());
        return (Behave.Runtime.BehaveResult.Running);
	}

	/// <summary>
	/// Polls the second character's clip and succeeds once it stops playing.
	/// </summary>
	public Behave.Runtime.BehaveResult TickWaitAnimateWizardAction(Behave.Runtime.Tree sender) {
		if(secondCharAnimation.IsPlaying(sender.ActiveStringParameter))
			return (Behave.Runtime.BehaveResult.Running);
		return (Behave.Runtime.BehaveResult.Success);
    }
	
	IEnumerator Idle(){
		yield return new WaitForSeconds(1.5f);
		secondCharAnimation.CrossFade(secondCharacterIdleAnimationName, 0.3f);
	}
}
#pragma warning restore
