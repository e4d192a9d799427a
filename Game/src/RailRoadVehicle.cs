/*
 * Drives a rideable cart along rail blocks in a voxel world, one cell at a time. A coroutine
 * started in OnEnable repeatedly calls CheckForRails, which reads the block names around the cart,
 * picks the next cell (level, one up or one down, ahead or to a side), queues it as a waypoint and
 * turns the body. Update meanwhile accelerates or brakes a speed multiplier, moves the cart toward
 * that waypoint, and recomputes the probe points once it arrives. Player commands arrive through
 * MoveForward, MoveBackward and Stop, which are refused on slopes or while the cart still rolls.
 * Generator blocks beside the track raise the speed ceiling for a timed boost, and running out of
 * rail either launches a jump through the item motor or wrecks the cart.
 */
using System.Collections;
using Blocksters.Terrain.chunk;
using com.quavarex.i18n;
using UnityEngine;
using Vector3i = Blocksters.MathLib.Vector3i;

/// <summary>
/// Uses members of WorldVehicle that are not declared here: world (indexed by integer cell,
/// returning a block whose type carries a name), settings, saddlePivot, player, mounted and
/// destroyed.
/// </summary>
public class RailRoadVehicle : WorldVehicle
{
    /// <summary>
    /// Serves both as the command given to the cart (moving) and as the remembered last accepted
    /// command (movingLastState) or facing (movingLastStateRotation).
    /// </summary>
    public enum Moving
    {
        Forward,
        Backward,
        Stop
    }

    /// <summary>
    /// Visual cart model under this transform; the CurrentNormilized* methods tilt and shift it for
    /// flat and sloped cells, while this transform itself is what moves and turns.
    /// </summary>
    public Transform childCart;
    /// <summary>
    /// Current command: Update brakes speedModificator while it is Stop and steers it toward
    /// maxSpeedModificator otherwise.
    /// </summary>
    public Moving moving = Moving.Stop;
    /// <summary>
    /// Distance per second at a speedModificator of 1; Update scales it by both the multiplier and
    /// the frame time.
    /// </summary>
    public float movementSpeed = 5f;
    /// <summary>
    /// Boost size per generator: SpeedUpGenerator adds all of it to the ceiling with generators on
    /// both sides and half of it with one, so the default of 1 gives ceilings of 2 and 1.5.
    /// </summary>
    public float speedUpSpeed = 1f;
    /// <summary>
    /// Per-second change of speedModificator while moving toward its ceiling; at 0.5 a start from
    /// rest to 1 takes about two seconds.
    /// </summary>
    public float movementLerpSpeed = 0.5f;
    /// <summary>
    /// Per-second decay of speedModificator after a Stop command; at 1 a cart at normal full speed
    /// brakes in about one second.
    /// </summary>
    public float brakingLerpSpeed = 1f;
    /// <summary>
    /// Faster per-second decay used while destroyed or airborne, so with the defaults a crash or
    /// jump loses speed three times as fast as normal braking.
    /// </summary>
    public float crashLerpSpeed = 3f;
    /// <summary>
    /// Forward speed handed to the item motor when the cart leaves the rails; IsJumping adds a
    /// fixed 0.5 upward.
    /// </summary>
    public float jumpVelocity = 5f;

    /// <summary>
    /// Current speed multiplier, 0 at rest; it drives movement distance, ride animation speed and
    /// sound pitch and volume, and any value above 0 blocks a direction change.
    /// </summary>
    private float speedModificator;
    /// <summary>
    /// Ceiling that speedModificator is steered toward while moving; SpeedUpGenerator sets it to 1
    /// on plain rails or higher next to generators.
    /// </summary>
    public float maxSpeedModificator = 1f;

    /// <summary>
    /// Length in seconds of a generator boost; t is reset to this on every SpeedUpGenerator call.
    /// </summary>
    public float speedUpTimeSec = 3f;
    /// <summary>
    /// Remaining boost time, counted down in Update while speedUp is set; reaching 0 clears speedUp
    /// so the next plain rail resets the ceiling to 1.
    /// </summary>
    private float t = 3f;

    /// <summary>
    /// Distance allowed this frame, recomputed in Update from frame time, movementSpeed and
    /// speedModificator.
    /// </summary>
    private float actualSpeed;

    /// <summary>
    /// Last command accepted by the Ask methods; a request equal to it is ignored, which keeps
    /// repeated button presses from re-running rotation and waypoint clearing.
    /// </summary>
    private Moving movingLastState = Moving.Stop;
    /// <summary>
    /// Which way the body was last turned to face, Forward or Backward; Stop does not change it, so
    /// Forward, Stop, Backward still turns the cart around.
    /// </summary>
    private Moving movingLastStateRotation = Moving.Stop;

    /// <summary>
    /// Holds both the ride clip, whose playback speed follows speedModificator, and the destroy
    /// clip.
    /// </summary>
    public Animation animation;
    /// <summary>
    /// Set while the cart is airborne after IsJumping; it blocks waypoint movement and a second
    /// jump, and any CurrentNormilized* call clears it when rails are found again.
    /// </summary>
    private bool jumped = false;

    public AudioSource sound;
    public AudioSource crashSound;
    /// <summary>
    /// Enabled only when the cart is off the rails (jump or crash) and disabled again with every
    /// rail waypoint; its grounded flag decides between jumping and crashing in CheckForRails.
    /// </summary>
    public ItemMotor itemMotor;

    /// <summary>
    /// Keeps FindWay from planning until the first accepted command; every Ask method clears it,
    /// and OnEnable leaves it as it is.
    /// </summary>
    private bool justInstalled = true;
    /// <summary>
    /// Vertical offset from the cart's origin to the start of the downward raycast that reads the
    /// junction tile under the cart.
    /// </summary>
    public float raycastPositionOffset = -0.35f;

    // i.e. camera height over rails
    public float headOffset = -0.5f;
    public string animationName = "Ride";
    public string destroyAnimationName = "Destroy";
    
    /// <summary>
    /// Copy of the waypoint being approached; set in OnEnable and on every moving frame of Update.
    /// </summary>
    private Vector3 targetPosition;
    /// <summary>
    /// Next target cell positions. CheckForRails adds one target per planning pass, Update moves
    /// toward the first entry and clears the whole list on arrival, and each Ask method clears it
    /// so planning restarts from the new heading.
    /// </summary>
    public System.Collections.Generic.List<Vector3> waypoints = new System.Collections.Generic.List<Vector3>();
    
    private int currentWaypoint;

    /// <summary>
    /// True until the first backward command; it makes that command turn the cart around even
    /// though no facing has been recorded yet.
    /// </summary>
    private bool firstMove = true;
    /// <summary>
    /// Set by Update while a waypoint is being approached; FindWay skips planning while it is true,
    /// so only one target is queued at a time.
    /// </summary>
    private bool inMove;
    /// <summary>
    /// Set when the chosen next cell is a slope and cleared on a level cell; while true every Ask
    /// method refuses with the flat-rails message.
    /// </summary>
    private bool cantStop;
    
    // only world generator rails can do this
    public bool speedUp;
    
    /// <summary>
    /// Static, so all carts share one message object each; OnEnable creates them only on the first
    /// enable.
    /// </summary>
    private static Notify.TimedMessage cantChangeDirection;
    private static Notify.TimedMessage needStop;
    
    /// <summary>
    /// Camera effect whose position offset is switched between headOffset while mounted and a small
    /// fixed value after dismounting.
    /// </summary>
    private CameraEffect effect;
    private bool isMoving;
    
    
    /// <summary>
    /// Block type names at the probe cells, refreshed on each CheckForRails pass and compared
    /// against names such as Rails and Generator.
    /// </summary>
    private string forward;
	/// <summary>
	/// Full block type of the cell one ahead and one up, kept for its solid flag, which decides
	/// crashes and one generator case.
	/// </summary>
	private BlockType forwardUpType;
	private string forwardUp;
	private string forwardDown;

	private string left;
	private string leftUp;
	private string leftDown;

	private string right;
	private string rightUp;
	private string rightDown;

	
	/// <summary>
	/// World point one cell ahead and one up from the cart, used to read forwardUpType.
	/// </summary>
	private Vector3 forwardTypeUp;
    
	/// <summary>
	/// World points used as cell probes, rebuilt by UpdateDir from the current position and facing;
	/// the plain ones are one cell ahead or to the side, the Up ones two cells out and one up, the
	/// Down ones one out and one down.
	/// </summary>
	private Vector3 forwardDir;
	private Vector3 forwardDirUp;
	private Vector3 forwardDirDown;

	private Vector3 leftDir;
	private Vector3 leftDirUp;
	private Vector3 leftDirDown;

	private Vector3 rightDir;
	private Vector3 rightDirUp;
	private Vector3 rightDirDown;

	/// <summary>
	/// Local offsets for childCart: the first on level cells, the second on slope cells.
	/// </summary>
	private Vector3 defaultChildOffset = new Vector3(0, -0.1f, 0f);
	private Vector3 defaultChildOffsetStairs = new Vector3(0, 0.05f, 0f);

    /// <summary>
    /// Resets the cart to a stopped, level state each time the component is enabled and restarts
    /// the path search coroutine that OnDisable stopped.
    /// </summary>
    protected override void OnEnable()
    {
	    base.OnEnable();

	    // Created only if missing, so the localized texts are built once and kept across carts and
	    // re-enables.
	    cantChangeDirection = cantChangeDirection ?? new Notify.TimedMessage(T.UI("Can stop or change direction only on flat rails"), Color.green, 2);
	    needStop = needStop ?? new Notify.TimedMessage(T.UI("Need to stop before reverse"), Color.green, 2);
	    
	    // OnMount and UnMount dereference this without a check, so the main camera must carry a
	    // CameraEffect when the cart is enabled.
	    effect = (CameraEffect) Camera.main.GetComponent(typeof(CameraEffect));
	    
	    // Rail movement is done by Update through the transform, so the motor stays off until a
	    // jump or crash.
	    itemMotor.enabled = false;
	    
	    // Starts the ride clip frozen at speed 0; Update later sets its speed from
	    // speedModificator.
	    animation.Play(animationName);
	    animation[animationName].speed = 0;

	    targetPosition = transform.position;

	    // Both memories are reset to Stop, so the first forward command does not turn the cart,
	    // while firstMove makes the first backward one turn it around.
	    movingLastState = Moving.Stop;
	    movingLastStateRotation = Moving.Stop;
	    firstMove = true;
	    cantStop = false;
	    
	    t = speedUpTimeSec;
	    
	    // Probe points must exist before FindWay runs its first CheckForRails.
	    UpdateDir();

	    // Runs for as long as the component is enabled; OnDisable stops it.
	    StartCoroutine(FindWay());
	    
	    Stop();
	    
	    // Speed is zeroed after Stop, so the cart starts at rest whatever state it had when
	    // disabled.
	    speedModificator = 0;
	    actualSpeed = 0;

	    // A cart saved as destroyed is shown wrecked again through DestroyOnLoad.
	    if (destroyed) {
		    DestroyOnLoad();
	    }
    }


    /// <summary>
    /// Stopping all coroutines ends FindWay, so no planning happens while disabled; OnEnable starts
    /// a new one.
    /// </summary>
    protected override void OnDisable() 
    {
	    base.OnDisable();
	    StopAllCoroutines();
    }

    /// <summary>
    /// On mounting, lowers the camera by headOffset, shows the buttons panel and points it at this
    /// cart, then asks the cart to stop.
    /// </summary>
    protected override void OnMount()
    {
	    base.OnMount();
	    
	    effect.PositionOffset = new Vector3(0, headOffset, 0);
	    effect.RefreshSettings();
	    
	    settings.ElevatorButtons.gameObject.SetActive(true);
	    
	    settings.ElevatorButtons.activatedRailRoad = this;

	    // Goes through AskStop, so on a slope the request is refused and the flat-rails message is
	    // shown instead.
	    Stop();
    }

    
    /// <summary>
    /// The player is placed one unit above the saddle after dismounting. DestroyMinecart also calls
    /// this, on a crash, when someone is mounted.
    /// </summary>
    protected override void UnMount()
    {
	    // Undoes OnMount: restores the camera offset and hides and detaches the buttons panel
	    // before placing the player.
	    base.UnMount();
	    
	    effect.PositionOffset = new Vector3(0, 0.05f, 0);
	    effect.RefreshSettings();
	    
	    settings.ElevatorButtons.gameObject.SetActive(false);
	    
	    settings.ElevatorButtons.activatedRailRoad = null;

	    Vector3 pos = Vector3.zero;
	    pos.x = saddlePivot.position.x;
	    pos.y = saddlePivot.position.y + 1;
	    pos.z = saddlePivot.position.z;

	    player.transform.position = pos;
    }


    /// <summary>
    /// Button entry points; each passes its own enum value to the matching Ask method, which
    /// ignores a request equal to the last accepted command.
    /// </summary>
    public void MoveForward()
    {
	    AskMoveForward(Moving.Forward);
    }
    
    public void MoveBackward()
    {
	    AskMoveBackward(Moving.Backward);
    }
    
    
    public void Stop()
    {
	    AskStop(Moving.Stop);
	}

    /// <summary>
    /// Accepts a forward command only if it differs from the last one, the cart is on a level cell
    /// and speedModificator has fallen to 0; the body sets Forward, and desiredMove only takes part
    /// in the comparison.
    /// </summary>
    public void AskMoveForward(Moving desiredMove)
    {
	    if (movingLastState != desiredMove)
	    {
		    if (cantStop)
		    {
			    cantChangeDirection.Send();
			    return;
		    }
		    
		    // Any remaining speed, including the tail of braking after Stop, blocks the change;
		    // pressing Forward half a second after stopping from speed 1 with brakingLerpSpeed 1
		    // leaves about 0.5, so the need-stop message is shown.
		    if (speedModificator > 0)
		    {
			    needStop.Send();
			    return;
		    }
		    
		    // A cart last turned to face backward is spun 180 degrees so it faces forward again;
		    // RotateBack also refreshes the probe points.
		    if (movingLastStateRotation == Moving.Backward)
		    {
			    RotateBack();
		    }
		    
		    moving = Moving.Forward;
		    movingLastState = Moving.Forward;
		    
		    movingLastStateRotation = Moving.Forward;
		    
		    // Dropping the pending target makes the next FindWay pass plan from the current spot
		    // with the new facing.
		    if (waypoints.Count > 0)
		    {
			    waypoints.Clear();
		    }

		    // From now on FindWay may plan moves.
		    justInstalled = false;
	    }
    }
    
    /// <summary>
    /// Same checks as AskMoveForward, with Backward as the accepted state.
    /// </summary>
    public void AskMoveBackward(Moving desiredMove)
    {
	    if (movingLastState != desiredMove)
	    {
		    if (cantStop)
		    {
			    cantChangeDirection.Send();
			    return;
		    }
		    
		    if (speedModificator > 0)
		    {
			    needStop.Send();
			    return;
		    }
		    
		    // Turns around when last facing forward, and also on the very first move, when no
		    // facing is recorded yet.
		    if (movingLastStateRotation == Moving.Forward || firstMove)
		    {
			    RotateBack();
		    }
		    
		    moving = Moving.Backward;
		    movingLastState = Moving.Backward;
		    
		    movingLastStateRotation = Moving.Backward;
		    
		    // Only the backward path clears firstMove; after forward moves the flag stays set, but
		    // RotateBack is reached anyway then because movingLastStateRotation is Forward.
		    firstMove = false;
		    
		    if (waypoints.Count > 0)
		    {
			    waypoints.Clear();
		    }

		    justInstalled = false;
	    }
    }
    
    /// <summary>
    /// Accepts a stop whenever the cart is not on a slope, without waiting for speed to drop; the
    /// cart then brakes in Update.
    /// </summary>
    public void AskStop(Moving desiredMove)
    {
	    if (movingLastState != desiredMove)
	    {
		    if (cantStop)
		    {
			    cantChangeDirection.Send();
			    return;
		    }
		    
		    // Clearing inMove and the waypoint list lets FindWay plan again; since FindWay does
		    // not look at moving, it can queue a next cell while the cart brakes, and Update
		    // approaches it at the decaying speed, which halts the cart once speedModificator
		    // reaches 0.
		    inMove = false;

		    moving = Moving.Stop;
		    movingLastState = Moving.Stop;
		    
		    if (waypoints.Count > 0)
		    {
			    waypoints.Clear();
		    }
		    
		    justInstalled = false;
	    }
    }


    /// <summary>
    /// Polls every 0.01 seconds, which in Unity means at most once per frame; it skips while a
    /// waypoint is being approached, after destruction and before the first command.
    /// </summary>
    IEnumerator FindWay()
    {
	    for (;;) 
	    {
		    if (!inMove && !destroyed && !justInstalled)
		    {
			    CheckForRails();
		    }

		    yield return new WaitForSeconds(0.01f);
	    }
    }

    /// <summary>
    /// Chooses the cart's next cell from the names of the blocks around it. The order of the
    /// else-if chain sets priority: exact junction patterns first, then straight track (level, up
    /// or down) with generator handling, then right turns, then left turns, and last the dead-end,
    /// crash and jump cases. Each branch that finds a way queues one waypoint and, for turns,
    /// rotates the body at once.
    /// </summary>
    private void CheckForRails()
    {
	    // Origin for the downward raycast, raycastPositionOffset below the cart's centre.
	    var position = new Vector3(transform.position.x, transform.position.y + raycastPositionOffset, transform.position.z);

	    // Current floors each probe point to the integer cell that indexes the world.
	    forwardUpType = world [Current(forwardTypeUp)].type;

	    forward = world [Current(forwardDir)].type.name;
	    forwardUp = world [Current(forwardDirUp)].type.name;
	    forwardDown = world [Current(forwardDirDown)].type.name;

	    right = world [Current(rightDir)].type.name;
	    rightUp = world [Current(rightDirUp)].type.name;
	    rightDown = world [Current(rightDirDown)].type.name;

	    left = world [Current(leftDir)].type.name;
	    leftUp = world [Current(leftDirUp)].type.name;
	    leftDown = world [Current(leftDirDown)].type.name;

	    // for debug
	    if (forward == "Unknown") {
		    // A block named Unknown ahead halts the cart through AskStop and ends this pass.
		    Stop ();
		    return;
	    }
	    
	    
	    
	    
	    // Junction patterns: each branch demands an exact combination of all nine probes, so a
	    // single extra or missing rail cell moves the decision to a later branch. This first group
	    // has rails ahead and to the left with no rail to the right, and the Up and Down variants
	    // pick the level of each exit.
	    if (forward == "Rails" && forwardUp != "Rails" && forwardDown != "Rails" && right != "Rails" && 
		    rightUp == "Rails" && rightDown != "Rails" && left == "Rails" && leftUp != "Rails" && leftDown != "Rails") 
	    {
            // T Rails
		    
		    if (Physics.Raycast(position, transform.TransformDirection(Vector3.down), out var hit)) 
		    {
			    // The tile under the cart decides the way at a junction: a T_Rails tile set to
			    // Straight sends the cart forward, any other setting turns it left, and an
			    // untagged tile goes forward.
			    if (hit.collider.gameObject.CompareTag("T_Rails"))
			    {
				    if (hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Straight)
				    {
					    AddWaypoint(CurrentNormilized(forwardDir));
				    }
				    else
				    {
					    // The waypoint is computed from leftDir before RotateLeft, because the
					    // probe points are world positions taken before the turn; Update rebuilds
					    // them only once the target is reached.
					    AddWaypoint(CurrentNormilized(leftDir));
					    RotateLeft();
				    }
			    }
			    else
			    {
				    AddWaypoint(CurrentNormilized(forwardDir));
			    }
		    }
		    else
		    {
			    // Nothing below the cart: no waypoint is queued and inMove stays false, so FindWay
			    // tries again on its next tick.
			    Debug.LogWarning("I'm stuck");
		    }
	    }
	    
	    /////////////// check all directions. Use only states, is there solid or not solid and if we have generator or not
	    
	    
	    
	    else if (forward == "Rails" && forwardUp != "Rails" && forwardDown != "Rails" && right != "Rails" && 
		    rightUp != "Rails" && rightDown != "Rails" && left == "Rails" && leftUp != "Rails" && leftDown != "Rails") 
	    {
            // T Rails
		    
		    if (Physics.Raycast(position, transform.TransformDirection(Vector3.down), out var hit)) 
		    {
			    if (hit.collider.gameObject.CompareTag("T_Rails"))
			    {
				    if(hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Straight)
				    {
					    AddWaypoint(CurrentNormilized(forwardDir));
				    }
				    else
				    {
					    AddWaypoint(CurrentNormilized(leftDir));
					    RotateLeft();
				    }
			    }
			    else
			    {
				    AddWaypoint(CurrentNormilized(forwardDir));
			    }
		    }
		    else
		    {
			    Debug.LogWarning("I'm stuck");
		    }
	    }
	    
	    
	    
	    else if (forward == "Rails" && forwardUp != "Rails" && forwardDown != "Rails" && right != "Rails" && 
		    rightUp != "Rails" && rightDown != "Rails" && left == "Rails" && leftUp == "Rails" && leftDown != "Rails") 
	    {
            // T Rails
		    
		    if (Physics.Raycast(position, transform.TransformDirection(Vector3.down), out var hit)) 
		    {
			    if (hit.collider.gameObject.CompareTag("T_Rails"))
			    {
				    if(hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Straight)
				    {
					    AddWaypoint(CurrentNormilized(forwardDir));
				    }
				    else
				    {
					    // With left and leftUp both rails the left exit is a climb, so the target
					    // is raised; a cart centred at (10.5, 5.5, 10.5) facing +Z has its left
					    // cell at (9, 5, 10) and gets (9.5, 6.0, 10.5) instead of (9.5, 5.5,
					    // 10.5).
					    AddWaypoint(CurrentNormilizedUpstears(leftDir));
					    RotateLeft();
				    }
			    }
			    else
			    {
				    AddWaypoint(CurrentNormilized(forwardDir));
			    }
		    }
		    else
		    {
			    Debug.LogWarning("I'm stuck");
		    }
	    }
	    
	    else if (forward == "Rails" && forwardUp != "Rails" && forwardDown != "Rails" && right != "Rails" && 
		    rightUp != "Rails" && rightDown != "Rails" && left != "Rails" && leftUp != "Rails" && leftDown == "Rails") 
	    {
            // T Rails
		    
		    if (Physics.Raycast(position, transform.TransformDirection(Vector3.down), out var hit)) 
		    {
			    if (hit.collider.gameObject.CompareTag("T_Rails"))
			    {
				    if(hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Straight)
				    {
					    AddWaypoint(CurrentNormilized(forwardDir));
				    }
				    else
				    {
					    // leftDown being rails makes the left exit a descent; the target is taken
					    // from the same-level left cell but placed 0.1 below its floor, so cell
					    // (9, 5, 10) gives (9.5, 4.9, 10.5).
					    AddWaypoint(CurrentNormilizedDownstears(leftDir));
					    RotateLeft();
				    }
			    }
			    else
			    {
				    AddWaypoint(CurrentNormilized(forwardDir));
			    }
		    }
		    else
		    {
			    Debug.LogWarning("I'm stuck");
		    }
	    }
	    
	    
	    
	    
	    
	    
	    else if (forward == "Rails" && forwardUp == "Rails" && forwardDown != "Rails" && right != "Rails" && 
		    rightUp == "Rails" && rightDown != "Rails" && left == "Rails" && leftUp != "Rails" && leftDown != "Rails") 
	    {
            // T Rails
		    
		    if (Physics.Raycast(position, transform.TransformDirection(Vector3.down), out var hit)) 
		    {
			    if (hit.collider.gameObject.CompareTag("T_Rails"))
			    {
				    if(hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Straight)
				    {
					    // Rails both ahead and two ahead one up make the straight exit a climb, so
					    // the straight choice uses the raised target and sets cantStop.
					    AddWaypoint(CurrentNormilizedUpstears(forwardDir));
				    }
				    else
				    {
					    AddWaypoint(CurrentNormilized(leftDir));
					    RotateLeft();
				    }
			    }
			    else
			    {
				    AddWaypoint(CurrentNormilizedUpstears(forwardDir));
			    }
		    }
		    else
		    {
			    Debug.LogWarning("I'm stuck");
		    }
	    }
	    
	    else if (forward == "Rails" && forwardUp == "Rails" && forwardDown != "Rails" && right != "Rails" && 
		    rightUp != "Rails" && rightDown != "Rails" && left == "Rails" && leftUp != "Rails" && leftDown != "Rails") 
	    {
            // T Rails
		    
		    if (Physics.Raycast(position, transform.TransformDirection(Vector3.down), out var hit)) 
		    {
			    if (hit.collider.gameObject.CompareTag("T_Rails"))
			    {
				    if(hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Straight)
				    {
					    AddWaypoint(CurrentNormilizedUpstears(forwardDir));
				    }
				    else
				    {
					    AddWaypoint(CurrentNormilized(leftDir));
					    RotateLeft();
				    }
			    }
			    else
			    {
				    AddWaypoint(CurrentNormilizedUpstears(forwardDir));
			    }
		    }
		    else
		    {
			    Debug.LogWarning("I'm stuck");
		    }
	    }
	    
	    else if (forward == "Rails" && forwardUp == "Rails" && forwardDown != "Rails" && right != "Rails" && 
		    rightUp != "Rails" && rightDown != "Rails" && left == "Rails" && leftUp == "Rails" && leftDown != "Rails") 
	    {
            // T Rails
		    
		    if (Physics.Raycast(position, transform.TransformDirection(Vector3.down), out var hit)) 
		    {
			    if (hit.collider.gameObject.CompareTag("T_Rails"))
			    {
				    if(hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Straight)
				    {
					    AddWaypoint(CurrentNormilizedUpstears(forwardDir));
				    }
				    else
				    {
					    AddWaypoint(CurrentNormilizedUpstears(leftDir));
					    RotateLeft();
				    }
			    }
			    else
			    {
				    AddWaypoint(CurrentNormilizedUpstears(forwardDir));
			    }
		    }
		    else
		    {
			    Debug.LogWarning("I'm stuck");
		    }
	    }
	    
	    else if (forward == "Rails" && forwardUp == "Rails" && forwardDown != "Rails" && right != "Rails" && 
		    rightUp != "Rails" && rightDown != "Rails" && left != "Rails" && leftUp != "Rails" && leftDown == "Rails") 
	    {
            // T Rails
		    
		    if (Physics.Raycast(position, transform.TransformDirection(Vector3.down), out var hit)) 
		    {
			    if (hit.collider.gameObject.CompareTag("T_Rails"))
			    {
				    if(hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Straight)
				    {
					    AddWaypoint(CurrentNormilizedUpstears(forwardDir));
				    }
				    else
				    {
					    AddWaypoint(CurrentNormilizedDownstears(leftDir));
					    RotateLeft();
				    }
			    }
			    else
			    {
				    AddWaypoint(CurrentNormilizedUpstears(forwardDir));
			    }
		    }
		    else
		    {
			    Debug.LogWarning("I'm stuck");
		    }
	    }
	    
	    
	    else if (forward != "Rails" && forwardUp != "Rails" && forwardDown == "Rails" && right != "Rails" && 
		    rightUp == "Rails" && rightDown != "Rails" && left == "Rails" && leftUp != "Rails" && leftDown != "Rails") 
	    {
            // T Rails
		    
		    if (Physics.Raycast(position, transform.TransformDirection(Vector3.down), out var hit)) 
		    {
			    if (hit.collider.gameObject.CompareTag("T_Rails"))
			    {
				    if(hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Straight)
				    {
					    // No rail ahead at cart level but one below it: the straight exit
					    // descends.
					    AddWaypoint(CurrentNormilizedDownstears(forwardDir));
				    }
				    else
				    {
					    AddWaypoint(CurrentNormilized(leftDir));
					    RotateLeft();
				    }
			    }
			    else
			    {
				    AddWaypoint(CurrentNormilizedDownstears(forwardDir));
			    }
		    }
		    else
		    {
			    Debug.LogWarning("I'm stuck");
		    }
	    }
	    
	    else if (forward != "Rails" && forwardUp != "Rails" && forwardDown == "Rails" && right != "Rails" && 
		    rightUp != "Rails" && rightDown != "Rails" && left == "Rails" && leftUp != "Rails" && leftDown != "Rails") 
	    {
            // T Rails
		    
		    if (Physics.Raycast(position, transform.TransformDirection(Vector3.down), out var hit)) 
		    {
			    if (hit.collider.gameObject.CompareTag("T_Rails"))
			    {
				    if(hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Straight)
				    {
					    AddWaypoint(CurrentNormilizedDownstears(forwardDir));
				    }
				    else
				    {
					    AddWaypoint(CurrentNormilized(leftDir));
					    RotateLeft();
				    }
			    }
			    else
			    {
				    AddWaypoint(CurrentNormilizedDownstears(forwardDir));
			    }
		    }
		    else
		    {
			    Debug.LogWarning("I'm stuck");
		    }
	    }
	    
	    else if (forward != "Rails" && forwardUp != "Rails" && forwardDown == "Rails" && right != "Rails" && 
		    rightUp != "Rails" && rightDown != "Rails" && left == "Rails" && leftUp == "Rails" && leftDown != "Rails") 
	    {
            // T Rails
		    
		    if (Physics.Raycast(position, transform.TransformDirection(Vector3.down), out var hit)) 
		    {
			    if (hit.collider.gameObject.CompareTag("T_Rails"))
			    {
				    if(hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Straight)
				    {
					    AddWaypoint(CurrentNormilizedDownstears(forwardDir));
				    }
				    else
				    {
					    AddWaypoint(CurrentNormilizedUpstears(leftDir));
					    RotateLeft();
				    }
			    }
			    else
			    {
				    AddWaypoint(CurrentNormilizedDownstears(forwardDir));
			    }
		    }
		    else
		    {
			    Debug.LogWarning("I'm stuck");
		    }
	    }
	    
	    else if (forward != "Rails" && forwardUp != "Rails" && forwardDown == "Rails" && right != "Rails" && 
		    rightUp != "Rails" && rightDown != "Rails" && left != "Rails" && leftUp != "Rails" && leftDown == "Rails") 
	    {
            // T Rails
		    
		    if (Physics.Raycast(position, transform.TransformDirection(Vector3.down), out var hit)) 
		    {
			    if (hit.collider.gameObject.CompareTag("T_Rails"))
			    {
				    if(hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Straight)
				    {
					    AddWaypoint(CurrentNormilizedDownstears(forwardDir));
				    }
				    else
				    {
					    AddWaypoint(CurrentNormilizedDownstears(leftDir));
					    RotateLeft();
				    }
			    }
			    else
			    {
				    AddWaypoint(CurrentNormilizedDownstears(forwardDir));
			    }
		    }
		    else
		    {
			    Debug.LogWarning("I'm stuck");
		    }
	    }
	    
	    
	    
	    
	    
	    else if (forward == "Rails" && forwardUp != "Rails" && forwardDown != "Rails" && right == "Rails" && 
		    rightUp != "Rails" && rightDown != "Rails" && left != "Rails" && leftUp == "Rails" && leftDown != "Rails") 
	    {
            // T Rails
		    
		    if (Physics.Raycast(position, transform.TransformDirection(Vector3.down), out var hit)) 
		    {
			    // Mirror group for junctions with rails ahead and to the right and none to the
			    // left; here a T_Rails tile whose tRailsType is Right keeps the cart going
			    // forward, any other value turns it right, and an untagged tile goes forward.
			    if (hit.collider.gameObject.CompareTag("T_Rails"))
			    {
				    if(hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
				    {
					    AddWaypoint(CurrentNormilized(forwardDir));
				    }
				    else
				    {
					    // As with left turns, the target comes from the pre-turn rightDir before
					    // the body is rotated by 90 degrees.
					    AddWaypoint(CurrentNormilized(rightDir));
					    RotateRight();
				    }
			    }
			    else
			    {
				    AddWaypoint(CurrentNormilized(forwardDir));
			    }
		    }
		    else
		    {
			    Debug.LogWarning("I'm stuck");
		    }
	    }
	    
	    /////////////// check all directions. Use only states, is there solid or not solid and if we have generator or not
	    
	    
	    
	    else if (forward == "Rails" && forwardUp != "Rails" && forwardDown != "Rails" && right == "Rails" && 
		    rightUp != "Rails" && rightDown != "Rails" && left != "Rails" && leftUp != "Rails" && leftDown != "Rails") 
	    {
            // T Rails
		    
		    if (Physics.Raycast(position, transform.TransformDirection(Vector3.down), out var hit)) 
		    {
			    if (hit.collider.gameObject.CompareTag("T_Rails"))
			    {
				    if(hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
				    {
					    AddWaypoint(CurrentNormilized(forwardDir));
				    }
				    else
				    {
					    AddWaypoint(CurrentNormilized(rightDir));
					    RotateRight();
				    }
			    }
			    else
			    {
				    AddWaypoint(CurrentNormilized(forwardDir));
			    }
		    }
		    else
		    {
			    Debug.LogWarning("I'm stuck");
		    }
	    }
	    
	    
	    
	    else if (forward == "Rails" && forwardUp != "Rails" && forwardDown != "Rails" && right == "Rails" && 
		    rightUp == "Rails" && rightDown != "Rails" && left != "Rails" && leftUp != "Rails" && leftDown != "Rails") 
	    {
            // T Rails
		    
		    if (Physics.Raycast(position, transform.TransformDirection(Vector3.down), out var hit)) 
		    {
			    if (hit.collider.gameObject.CompareTag("T_Rails"))
			    {
				    if(hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
				    {
					    AddWaypoint(CurrentNormilized(forwardDir));
				    }
				    else
				    {
					    AddWaypoint(CurrentNormilizedUpstears(rightDir));
					    RotateRight();
				    }
			    }
			    else
			    {
				    AddWaypoint(CurrentNormilized(forwardDir));
			    }
		    }
		    else
		    {
			    Debug.LogWarning("I'm stuck");
		    }
	    }
	    
	    else if (forward == "Rails" && forwardUp != "Rails" && forwardDown != "Rails" && right != "Rails" && 
		    rightUp != "Rails" && rightDown == "Rails" && left != "Rails" && leftUp != "Rails" && leftDown != "Rails") 
	    {
            // T Rails
		    
		    if (Physics.Raycast(position, transform.TransformDirection(Vector3.down), out var hit)) 
		    {
			    if (hit.collider.gameObject.CompareTag("T_Rails"))
			    {
				    if(hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
				    {
					    AddWaypoint(CurrentNormilized(forwardDir));
				    }
				    else
				    {
					    AddWaypoint(CurrentNormilizedDownstears(rightDir));
					    RotateRight();
				    }
			    }
			    else
			    {
				    AddWaypoint(CurrentNormilized(forwardDir));
			    }
		    }
		    else
		    {
			    Debug.LogWarning("I'm stuck");
		    }
	    }
	    
	    
	    
	    
	    
	    else if (forward == "Rails" && forwardUp == "Rails" && forwardDown != "Rails" && right == "Rails" && 
		    rightUp != "Rails" && rightDown != "Rails" && left != "Rails" && leftUp == "Rails" && leftDown != "Rails") 
	    {
            // T Rails
		    
		    if (Physics.Raycast(position, transform.TransformDirection(Vector3.down), out var hit)) 
		    {
			    if (hit.collider.gameObject.CompareTag("T_Rails"))
			    {
				    if(hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
				    {
					    AddWaypoint(CurrentNormilizedUpstears(forwardDir));
				    }
				    else
				    {
					    AddWaypoint(CurrentNormilized(rightDir));
					    RotateRight();
				    }
			    }
			    else
			    {
				    AddWaypoint(CurrentNormilizedUpstears(forwardDir));
			    }
		    }
		    else
		    {
			    Debug.LogWarning("I'm stuck");
		    }
	    }
	    
	    else if (forward == "Rails" && forwardUp == "Rails" && forwardDown != "Rails" && right == "Rails" && 
		    rightUp != "Rails" && rightDown != "Rails" && left != "Rails" && leftUp != "Rails" && leftDown != "Rails") 
	    {
            // T Rails
		    
		    if (Physics.Raycast(position, transform.TransformDirection(Vector3.down), out var hit)) 
		    {
			    if (hit.collider.gameObject.CompareTag("T_Rails"))
			    {
				    if(hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
				    {
					    AddWaypoint(CurrentNormilizedUpstears(forwardDir));
				    }
				    else
				    {
					    AddWaypoint(CurrentNormilized(rightDir));
					    RotateRight();
				    }
			    }
			    else
			    {
				    AddWaypoint(CurrentNormilizedUpstears(forwardDir));
			    }
		    }
		    else
		    {
			    Debug.LogWarning("I'm stuck");
		    }
	    }
	    
	    else if (forward == "Rails" && forwardUp == "Rails" && forwardDown != "Rails" && right == "Rails" && 
		    rightUp == "Rails" && rightDown != "Rails" && left != "Rails" && leftUp != "Rails" && leftDown != "Rails") 
	    {
            // T Rails
		    
		    if (Physics.Raycast(position, transform.TransformDirection(Vector3.down), out var hit)) 
		    {
			    if (hit.collider.gameObject.CompareTag("T_Rails"))
			    {
				    if(hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
				    {
					    AddWaypoint(CurrentNormilizedUpstears(forwardDir));
				    }
				    else
				    {
					    AddWaypoint(CurrentNormilizedUpstears(rightDir));
					    RotateRight();
				    }
			    }
			    else
			    {
				    AddWaypoint(CurrentNormilizedUpstears(forwardDir));
			    }
		    }
		    else
		    {
			    Debug.LogWarning("I'm stuck");
		    }
	    }
	    
	    else if (forward == "Rails" && forwardUp == "Rails" && forwardDown != "Rails" && right != "Rails" && 
		    rightUp != "Rails" && rightDown == "Rails" && left != "Rails" && leftUp != "Rails" && leftDown != "Rails") 
	    {
            // T Rails
		    
		    if (Physics.Raycast(position, transform.TransformDirection(Vector3.down), out var hit)) 
		    {
			    if (hit.collider.gameObject.CompareTag("T_Rails"))
			    {
				    if(hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
				    {
					    AddWaypoint(CurrentNormilizedUpstears(forwardDir));
				    }
				    else
				    {
					    AddWaypoint(CurrentNormilizedDownstears(rightDir));
					    RotateRight();
				    }
			    }
			    else
			    {
				    AddWaypoint(CurrentNormilizedUpstears(forwardDir));
			    }
		    }
		    else
		    {
			    Debug.LogWarning("I'm stuck");
		    }
	    }
	    
	    
	    else if (forward != "Rails" && forwardUp != "Rails" && forwardDown == "Rails" && right == "Rails" && 
		    rightUp != "Rails" && rightDown != "Rails" && left != "Rails" && leftUp == "Rails" && leftDown != "Rails") 
	    {
            // T Rails
		    
		    if (Physics.Raycast(position, transform.TransformDirection(Vector3.down), out var hit)) 
		    {
			    if (hit.collider.gameObject.CompareTag("T_Rails"))
			    {
				    if(hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
				    {
					    AddWaypoint(CurrentNormilizedDownstears(forwardDir));
				    }
				    else
				    {
					    AddWaypoint(CurrentNormilized(rightDir));
					    RotateRight();
				    }
			    }
			    else
			    {
				    AddWaypoint(CurrentNormilizedDownstears(forwardDir));
			    }
		    }
		    else
		    {
			    Debug.LogWarning("I'm stuck");
		    }
	    }
	    
	    else if (forward != "Rails" && forwardUp != "Rails" && forwardDown == "Rails" && right == "Rails" && 
		    rightUp != "Rails" && rightDown != "Rails" && left != "Rails" && leftUp != "Rails" && leftDown != "Rails") 
	    {
            // T Rails
		    
		    if (Physics.Raycast(position, transform.TransformDirection(Vector3.down), out var hit)) 
		    {
			    if (hit.collider.gameObject.CompareTag("T_Rails"))
			    {
				    if(hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
				    {
					    AddWaypoint(CurrentNormilizedDownstears(forwardDir));
				    }
				    else
				    {
					    AddWaypoint(CurrentNormilized(rightDir));
					    RotateRight();
				    }
			    }
			    else
			    {
				    AddWaypoint(CurrentNormilizedDownstears(forwardDir));
			    }
		    }
		    else
		    {
			    Debug.LogWarning("I'm stuck");
		    }
	    }
	    
	    else if (forward != "Rails" && forwardUp != "Rails" && forwardDown == "Rails" && right == "Rails" && 
		    rightUp == "Rails" && rightDown != "Rails" && left != "Rails" && leftUp != "Rails" && leftDown != "Rails") 
	    {
            // T Rails
		    
		    if (Physics.Raycast(position, transform.TransformDirection(Vector3.down), out var hit)) 
		    {
			    if (hit.collider.gameObject.CompareTag("T_Rails"))
			    {
				    if(hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
				    {
					    AddWaypoint(CurrentNormilizedDownstears(forwardDir));
				    }
				    else
				    {
					    AddWaypoint(CurrentNormilizedUpstears(rightDir));
					    RotateRight();
				    }
			    }
			    else
			    {
				    AddWaypoint(CurrentNormilizedDownstears(forwardDir));
			    }
		    }
		    else
		    {
			    Debug.LogWarning("I'm stuck");
		    }
	    }
	    
	    else if (forward != "Rails" && forwardUp != "Rails" && forwardDown == "Rails" && right != "Rails" && 
		    rightUp != "Rails" && rightDown == "Rails" && left != "Rails" && leftUp != "Rails" && leftDown != "Rails") 
	    {
            // T Rails
		    
		    if (Physics.Raycast(position, transform.TransformDirection(Vector3.down), out var hit)) 
		    {
			    if (hit.collider.gameObject.CompareTag("T_Rails"))
			    {
				    if(hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
				    {
					    AddWaypoint(CurrentNormilizedDownstears(forwardDir));
				    }
				    else
				    {
					    AddWaypoint(CurrentNormilizedDownstears(rightDir));
					    RotateRight();
				    }
			    }
			    else
			    {
				    AddWaypoint(CurrentNormilizedDownstears(forwardDir));
			    }
		    }
		    else
		    {
			    Debug.LogWarning("I'm stuck");
		    }
	    }
	    
	    
	    
	    
	    
	    
	    else if (forward != "Rails" && forwardDown != "Rails" && right == "Rails" && 
		    rightUp != "Rails" && rightDown != "Rails" && left == "Rails" && leftUp != "Rails" && leftDown != "Rails") 
	    {
            // T Rails
		    
		    if (Physics.Raycast(position, transform.TransformDirection(Vector3.down), out var hit)) 
		    {
			    // Rails on both sides and none ahead (forwardUp is not checked here): a T_Rails
			    // tile set to Right turns the cart right, any other setting turns it left, and an
			    // untagged tile turns it right.
			    if (hit.collider.gameObject.CompareTag("T_Rails"))
			    {
				    if(hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
				    {
					    AddWaypoint(CurrentNormilized(rightDir));
					    RotateRight();
				    }
				    else
				    {
					    AddWaypoint(CurrentNormilized(leftDir));
					    RotateLeft();
				    }
			    }
			    else
			    {
				    AddWaypoint(CurrentNormilized(rightDir));
				    RotateRight();
			    }
		    }
		    else
		    {
			    Debug.LogWarning("I'm stuck");
		    }
	    }
	    
	    else if (forward != "Rails" && forwardDown != "Rails" && right == "Rails" && 
		    rightUp == "Rails" && rightDown != "Rails" && left == "Rails" && leftUp != "Rails" && leftDown != "Rails") 
	    {
            // T Rails
		    
		    if (Physics.Raycast(position, transform.TransformDirection(Vector3.down), out var hit)) 
		    {
			    if (hit.collider.gameObject.CompareTag("T_Rails"))
			    {
				    if(hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
				    {
					    AddWaypoint(CurrentNormilizedUpstears(rightDir));
					    RotateRight();
				    }
				    else
				    {
					    AddWaypoint(CurrentNormilized(leftDir));
					    RotateLeft();
				    }
			    }
			    else
			    {
				    AddWaypoint(CurrentNormilizedUpstears(rightDir));
				    RotateRight();
			    }
		    }
		    else
		    {
			    Debug.LogWarning("I'm stuck");
		    }
	    }
	    
	    else if (forward != "Rails" && forwardDown != "Rails" && right != "Rails" && 
		    rightUp != "Rails" && rightDown == "Rails" && left == "Rails" && leftUp != "Rails" && leftDown != "Rails") 
	    {
            // T Rails
		    
		    if (Physics.Raycast(position, transform.TransformDirection(Vector3.down), out var hit)) 
		    {
			    if (hit.collider.gameObject.CompareTag("T_Rails"))
			    {
				    if(hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
				    {
					    AddWaypoint(CurrentNormilizedDownstears(rightDir));
					    RotateRight();
				    }
				    else
				    {
					    AddWaypoint(CurrentNormilized(leftDir));
					    RotateLeft();
				    }
			    }
			    else
			    {
				    AddWaypoint(CurrentNormilizedDownstears(rightDir));
				    RotateRight();
			    }
		    }
		    else
		    {
			    Debug.LogWarning("I'm stuck");
		    }
	    }
	    
	    else if (forward != "Rails" && forwardDown != "Rails" && right == "Rails" && 
		    rightUp != "Rails" && rightDown != "Rails" && left == "Rails" && leftUp == "Rails" && leftDown != "Rails") 
	    {
            // T Rails
		    
		    if (Physics.Raycast(position, transform.TransformDirection(Vector3.down), out var hit)) 
		    {
			    if (hit.collider.gameObject.CompareTag("T_Rails"))
			    {
				    if(hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
				    {
					    AddWaypoint(CurrentNormilized(rightDir));
					    RotateRight();
				    }
				    else
				    {
					    AddWaypoint(CurrentNormilizedUpstears(leftDir));
					    RotateLeft();
				    }
			    }
			    else
			    {
				    AddWaypoint(CurrentNormilized(rightDir));
				    RotateRight();
			    }
		    }
		    else
		    {
			    Debug.LogWarning("I'm stuck");
		    }
	    }

	    else if (forward != "Rails" && forwardDown != "Rails" && right == "Rails" && 
		    rightUp != "Rails" && rightDown != "Rails" && left != "Rails" && leftUp != "Rails" && leftDown == "Rails") 
	    {
            // T Rails
		    
		    if (Physics.Raycast(position, transform.TransformDirection(Vector3.down), out var hit)) 
		    {
			    if (hit.collider.gameObject.CompareTag("T_Rails"))
			    {
				    if(hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
				    {
					    AddWaypoint(CurrentNormilized(rightDir));
					    RotateRight();
				    }
				    else
				    {
					    AddWaypoint(CurrentNormilizedDownstears(leftDir));
					    RotateLeft();
				    }
			    }
			    else
			    {
				    AddWaypoint(CurrentNormilized(rightDir));
				    RotateRight();
			    }
		    }
		    else
		    {
			    Debug.LogWarning("I'm stuck");
		    }
	    }
	    
	    else if (forward != "Rails" && forwardDown != "Rails" && right == "Rails" && 
		    rightUp == "Rails" && rightDown != "Rails" && left == "Rails" && leftUp == "Rails" && leftDown != "Rails") 
	    {
            // T Rails
		    
		    if (Physics.Raycast(position, transform.TransformDirection(Vector3.down), out var hit)) 
		    {
			    if (hit.collider.gameObject.CompareTag("T_Rails"))
			    {
				    if(hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
				    {
					    AddWaypoint(CurrentNormilizedUpstears(rightDir));
					    RotateRight();
				    }
				    else
				    {
					    AddWaypoint(CurrentNormilizedUpstears(leftDir));
					    RotateLeft();
				    }
			    }
			    else
			    {
				    AddWaypoint(CurrentNormilizedUpstears(rightDir));
				    RotateRight();
			    }
		    }
		    else
		    {
			    Debug.LogWarning("I'm stuck");
		    }
	    }
	    
	    else if (forward != "Rails" && forwardDown != "Rails" && right != "Rails" && 
		    rightUp != "Rails" && rightDown == "Rails" && left != "Rails" && leftUp != "Rails" && leftDown == "Rails") 
	    {
            // T Rails
		    
		    if (Physics.Raycast(position, transform.TransformDirection(Vector3.down), out var hit)) 
		    {
			    if (hit.collider.gameObject.CompareTag("T_Rails"))
			    {
				    if(hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
				    {
					    AddWaypoint(CurrentNormilizedDownstears(rightDir));
					    RotateRight();
				    }
				    else
				    {
					    AddWaypoint(CurrentNormilizedDownstears(leftDir));
					    RotateLeft();
				    }
			    }
			    else
			    {
				    AddWaypoint(CurrentNormilizedDownstears(rightDir));
				    RotateRight();
			    }
		    }
		    else
		    {
			    Debug.LogWarning("I'm stuck");
		    }
	    }
	    
	    else if (forward != "Rails" && forwardDown != "Rails" && right != "Rails" && 
		    rightUp != "Rails" && rightDown == "Rails" && left == "Rails" && leftUp == "Rails" && leftDown != "Rails") 
	    {
            // T Rails
		    
		    if (Physics.Raycast(position, transform.TransformDirection(Vector3.down), out var hit)) 
		    {
			    if (hit.collider.gameObject.CompareTag("T_Rails"))
			    {
				    if(hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
				    {
					    AddWaypoint(CurrentNormilizedDownstears(rightDir));
					    RotateRight();
				    }
				    else
				    {
					    AddWaypoint(CurrentNormilizedUpstears(leftDir));
					    RotateLeft();
				    }
			    }
			    else
			    {
				    AddWaypoint(CurrentNormilizedDownstears(rightDir));
				    RotateRight();
			    }
		    }
		    else
		    {
			    Debug.LogWarning("I'm stuck");
		    }
	    }
	    
	    
	    
	    
	    
	    
	    /////////////// check all directions. Use only states, is there solid or not solid and if we have generator or not
	    
	    
	    
	    
	    // T Single Rails
	    else if (forward == "Rails" && forwardUp != "Rails" && 
	             right != "Generator" && left != "Generator") 
	    {
		    // Plain straight track with no generator beside the cart. SpeedUpGenerator(1) resets
		    // the ceiling to 1 only while no boost is running, so a boost lasts its full timer
		    // even on plain rails.
		    AddWaypoint(CurrentNormilized(forwardDir));
		    
		    if (!speedUp)
		    {
			    SpeedUpGenerator(1);
		    }
	    }

	    
	    
	    
	    else if (forward == "Rails" && forwardUp == "Rails" && 
	             right != "Generator" && left != "Generator") 
	    {
		    // Climb variant: the target is raised and cantStop is set, so commands are refused
		    // until a level cell is reached.
		    AddWaypoint(CurrentNormilizedUpstears(forwardDir));
		    
		    if (!speedUp)
		    {
			    SpeedUpGenerator(1);
		    }
	    }
	    
	    
	    
	    
	    
	    
	    else if (forwardDown == "Rails" &&
	             right != "Generator" && left != "Generator") 
	    {
		    // Descent variant; forward itself is not checked, so rails one below ahead lead down
		    // whenever no earlier branch matched.
		    AddWaypoint(CurrentNormilizedDownstears(forwardDir));

		    if (!speedUp)
		    {
			    SpeedUpGenerator(1);
		    }
	    }
	    
	    /////////////// check all directions. Use only states, is there solid or not solid and if we have generator or not
	    
	    
	    
	    
	    else if (forward == "Rails" && forwardUp != "Rails" && 
	             right == "Generator" && left != "Generator")
	    {
		    // One generator beside the cart: mode 2 raises the ceiling by half of speedUpSpeed and
		    // starts the boost timer, unless a boost is already running.
		    AddWaypoint(CurrentNormilized(forwardDir));

		    if (!speedUp)
		    {
			    SpeedUpGenerator(2);
		    }
	    }
	    
	    
	    
	    else if (forward == "Rails" && forwardUp == "Rails" && 
	             right == "Generator" && left != "Generator")
	    {
		    AddWaypoint(CurrentNormilizedUpstears(forwardDir));
		    
		    if (!speedUp)
		    {
			    SpeedUpGenerator(2);
		    }
	    }
	    
	    
	    
	    
	    
	    
	    else if (forwardDown == "Rails" && 
	             right == "Generator" && left != "Generator") 
	    {
		    AddWaypoint(CurrentNormilizedDownstears(forwardDir));

		    if (!speedUp)
		    {
			    SpeedUpGenerator(2);
		    }
	    }
	    
	    
	    
	    
	    
	    else if (forward == "Rails" && forwardUp != "Rails" && 
	             right != "Generator" && left == "Generator") 
	    {
		    AddWaypoint(CurrentNormilized(forwardDir));
		    
		    if (!speedUp)
		    {
			    SpeedUpGenerator(2);
		    }
	    }
	    
	    
	    
	    
	    else if (forward == "Rails" && forwardUp == "Rails" && 
	             right != "Generator" && left == "Generator") 
	    {
		    AddWaypoint(CurrentNormilizedUpstears(forwardDir));
		    
		    if (!speedUp)
		    {
			    SpeedUpGenerator(2);
		    }
	    }
	    
	    
	    
	    
	    
	    
	    else if (forwardDown == "Rails" && 
	             right != "Generator" && left == "Generator") 
	    {
		    AddWaypoint(CurrentNormilizedDownstears(forwardDir));

		    if (!speedUp)
		    {
			    SpeedUpGenerator(2);
		    }
	    }
	    
	    
	    
	    /////////////// check all directions. Use only states, is there solid or not solid and if we have generator or not
	    
	    
	    
	    else if (forward == "Rails" && forwardUp != "Rails" && 
	             right == "Generator" && left == "Generator" && !forwardUpType.solid) 
	    {
		    // Generators on both sides: mode 3 adds all of speedUpSpeed. Only this level variant
		    // also requires the block above the next cell to be non-solid; if it is solid the
		    // chain falls through, and unless forwardDown, rightDown or leftDown is rails it ends
		    // at the solid-block crash below.
		    AddWaypoint(CurrentNormilized(forwardDir));

		    if (!speedUp)
		    {
			    SpeedUpGenerator(3);
		    }
	    }
	    
	    
	    
	    else if (forward == "Rails" && forwardUp == "Rails" && 
	             right == "Generator" && left == "Generator") 
	    {
		    AddWaypoint(CurrentNormilizedUpstears(forwardDir));
		    
		    if (!speedUp)
		    {
			    SpeedUpGenerator(3);
		    }
	    }
	    
	    
	    
	    
	    
	    
	    else if (forwardDown == "Rails" && 
	             right == "Generator" && left == "Generator") 
	    {
		    AddWaypoint(CurrentNormilizedDownstears(forwardDir));

		    if (!speedUp)
		    {
			    SpeedUpGenerator(3);
		    }
	    }
	    
	    
	    
	    
	    
	    
	    
	    
	    // TR Only
	    else if (right == "Rails" && rightUp != "Rails")
	    {
		    // Right turns are reached only when no junction or straight branch matched, and they
		    // take priority over left turns.
		    AddWaypoint(CurrentNormilized(rightDir));
		    RotateRight();
	    }
	    
	    
	    ///////
 
	    else if (right == "Rails" && rightUp == "Rails")
	    {
		    // A rail two cells right and one up makes the right turn a climb.
		    AddWaypoint(CurrentNormilizedUpstears(rightDir));
		    RotateRight();
	    }
	    
	    
	    ///////
	    
	    else if (rightDown == "Rails") 
	    {
		    AddWaypoint(CurrentNormilizedDownstears(rightDir));
		    RotateRight();
	    }
	    
	    ///////
	    
	    
	    
	    // TL Only
	    ///////
	    else if (left == "Rails" && leftUp != "Rails") 
	    {
		    // Left turns follow the same three levels as right turns.
		    AddWaypoint(CurrentNormilized(leftDir));
		    RotateLeft();
	    }
	    
	    ///////
	    
	    else if (left == "Rails" && leftUp == "Rails") 
	    {
		    AddWaypoint(CurrentNormilizedUpstears(leftDir));
		    RotateLeft();
	    }
	    
	    
	    ///////
	    
	    else if (leftDown == "Rails") 
	    {
		    AddWaypoint(CurrentNormilizedDownstears(leftDir));
		    RotateLeft();
	    }

	    // other
	    else if (forward == "Railway Dead End")
	    {
		    // A dead-end block ahead halts the cart through AskStop, which is itself refused while
		    // the last target was a slope.
		    Stop ();
	    }
	    
	    else if (forwardUp != "Rails" && forwardUpType.solid) 
	    {
		    // A solid block one ahead and one up, with no climbing rail beyond it, wrecks the
		    // cart.
		    DestroyMinecart();
	    }
	    
	    // or jump metod
	    else if (moving != Moving.Stop && 
	             !itemMotor.grounded && !jumped) 
	    {
		    // No rail found and the item motor reports it is not grounded: while a move command is
		    // active and no jump is under way, the cart is launched.
		    IsJumping();
	    }
	    
	    else if (itemMotor.grounded && !destroyed) 
	    {
		    // Otherwise a grounded cart that ran out of rail is wrecked.
		    DestroyMinecart ();
	    }
    }


    /// <summary>
    /// Launches the cart off the rails. Setting jumped stops waypoint movement in Update and makes
    /// it decay speed at crashLerpSpeed while drifting toward a point one cell ahead; a later
    /// CheckForRails pass that finds rails clears the flag and turns the motor off again.
    /// </summary>
    private void IsJumping()
    {
	    jumped = true;
	    
	    // The rolling sound is set to the idle pitch and volume before stopping, the same values
	    // Update uses when speed is zero.
	    if (sound.isPlaying)
	    {
		    sound.pitch = 0.5f;
		    sound.volume = 0.2f;
		    sound.Stop();
	    }
	    
	    itemMotor.enabled = true;
	    // With the defaults the launch velocity is 5 along the facing direction plus 0.5 up.
	    itemMotor.velocity = transform.forward *jumpVelocity + transform.up * 0.5f;
    }
    
    
    // private variant of minecart destroy
    private void DestroyMinecart()
    {
	    // Setting destroyed first stops FindWay planning and waypoint movement and makes Update
	    // decay speed at crashLerpSpeed; a mounted rider is then unmounted and placed above the
	    // saddle.
	    destroyed = true;

	    if (sound.isPlaying)
	    {
		    sound.pitch = 0.5f;
		    sound.volume = 0.2f;
		    sound.Stop();
	    }
	    
	    animation.Play(destroyAnimationName);
	    
	    // The crash sound follows the global NGUI mute flag, as the rolling sound does in Update.
	    if (!NGUITools.mute)
	    {
		    crashSound.Play();
	    }
	    
	    itemMotor.enabled = true;
	    
	    // Stop goes through AskStop, so it is refused while cantStop is set; the destroyed flag
	    // alone still ends rail movement.
	    Stop ();
	    
	    if (mounted)
	    {
		    UnMount ();
	    }
    }


    
    
    // public variant of minecart destroy
    public override void DestroyOnLoad() {
	    // Shows an already destroyed cart as wrecked: the destroy clip and motor are set as in
	    // DestroyMinecart, without the crash sound or dismounting.
	    base.DestroyOnLoad();
	    
	    animation.Play(destroyAnimationName);
	    
	    itemMotor.enabled = true;
	    
	    Stop();
    }
    
    
    /// <summary>
    /// Editor aid: red spheres mark the forward probe points at the three levels and a green sphere
    /// marks the raycast origin.
    /// </summary>
    private void OnDrawGizmos()
    {
	    Gizmos.color = Color.red;
	    Gizmos.DrawSphere(forwardDir, 0.1f);
	    Gizmos.DrawSphere(forwardDirUp, 0.1f);
	    Gizmos.DrawSphere(forwardDirDown, 0.1f);
	    
	    
	    Gizmos.color = Color.green;
	    Gizmos.DrawSphere(new Vector3(transform.position.x, transform.position.y + raycastPositionOffset, transform.position.z), 0.1f);
    }
    
    
    
    
    
    
    /// <summary>
    /// Sets the speed ceiling from the number of generators beside the cart: mode 1 none, 2 one, 3
    /// two. With speedUpSpeed 1 the ceilings are 1, 1.5 and 2, so at movementSpeed 5 the top speeds
    /// are 5, 7.5 and 10 units per second. Modes 2 and 3 start a timed boost during which
    /// CheckForRails does not call this again.
    /// </summary>
    private void SpeedUpGenerator(int mode)
    {
	    if (mode != 1)
	    {
		    speedUp = true;
	    }

	    if (mode == 3)
	    {
		    maxSpeedModificator = 1 + speedUpSpeed * 1f;
	    }
	    
	    if (mode == 2)
	    {
		    maxSpeedModificator = 1 + speedUpSpeed * 0.5f;
	    }
	    
	    if (mode == 1)
	    {
		    maxSpeedModificator = 1;
	    }
	    
	    // Every call restarts the timer, though only modes 2 and 3 set speedUp, the flag the
	    // countdown in Update needs.
	    t = speedUpTimeSec;
    }

    /// <summary>
    /// Turns the body around for a direction change and rebuilds the probes at once, so the next
    /// planning pass looks in the new direction even if Update has not run in between.
    /// </summary>
    private void RotateBack()
    {
	    // back rotation
	    transform.Rotate(new Vector3(0, 180, 0));
	    UpdateDir();
    }
    
    /// <summary>
    /// Quarter turns about the vertical axis; they leave the probe points alone, because the queued
    /// waypoint was computed from them and Update rebuilds them once the list is empty.
    /// </summary>
    private void RotateLeft()
    {
	    transform.Rotate(new Vector3(0, -90, 0));
    }
    
    private void RotateRight()
    {
	    transform.Rotate(new Vector3(0, 90, 0));
    }

    
    
    /// <summary>
    /// Sets the model's local tilt; the CurrentNormilized* methods use Y 90 with Z 0 on level
    /// cells, -45 on climbs and 45 on descents, and MoveChild pairs each with its offset.
    /// </summary>
    private void RotateChild(Vector3 rot)
    {
	    childCart.localEulerAngles = rot;
    }
    
    
    private void MoveChild(Vector3 pos)
    {
	    childCart.localPosition = pos;
    }

    
    
    /// <summary>
    /// Converts a world point to the integer cell that indexes the world through Vector3i.Floor,
    /// e.g. (9.5, 5.5, 10.5) to (9, 5, 10).
    /// </summary>
    private Vector3i Current(Vector3 pos)
    {
	    return Vector3i.Floor(pos);
    }

    
    /// <summary>
    /// Target for a level cell: the centre of the cell containing pos, so pos (9.7, 5.2, 10.0)
    /// gives (9.5, 5.5, 10.5). As side effects it marks the cart as on flat rails, ends any jump
    /// and resets the model's tilt, so calling it commits to that cell.
    /// </summary>
    private Vector3 CurrentNormilized(Vector3 pos)
    {
	    cantStop = false;

	    // Turning the motor off hands movement back to Update after a jump.
	    itemMotor.enabled = false;
	    jumped = false;
	    
	    RotateChild(new Vector3(0f, 90f, 0f));
	    MoveChild(defaultChildOffset);

	    var vector = Vector3i.Floor(pos);
	    
	    var curPos = new Vector3(vector.X + 0.5f, vector.Y + 0.5f, vector.Z + 0.5f);

	    return curPos;
    }
    
    /// <summary>
    /// Target for a climb: the cell's X and Z centre at the top of the cell, so cell (9, 5, 10)
    /// gives (9.5, 6.0, 10.5); cantStop is set so no command is accepted mid-slope.
    /// </summary>
    private Vector3 CurrentNormilizedUpstears(Vector3 pos)
    {
	    cantStop = true;

	    itemMotor.enabled = false;
	    jumped = false;
	    
	    RotateChild(new Vector3(0f, 90f, -45f));
	    MoveChild(defaultChildOffsetStairs);
	    
	    var vector = Vector3i.Floor(pos);

	    var curPos = new Vector3(vector.X + 0.5f, vector.Y + 1f, vector.Z + 0.5f);

	    return curPos;
    }
    
    /// <summary>
    /// Target for a descent: the cell's X and Z centre 0.1 below its floor, so cell (9, 5, 10)
    /// gives (9.5, 4.9, 10.5); the model is tilted the other way and cantStop is set.
    /// </summary>
    private Vector3 CurrentNormilizedDownstears(Vector3 pos)
    {
	    cantStop = true;

	    itemMotor.enabled = false;
	    jumped = false;
	    
	    RotateChild(new Vector3(0f, 90f, 45f));
	    MoveChild(defaultChildOffsetStairs);
	    
	    var vector = Vector3i.Floor(pos);

	    var curPos = new Vector3(vector.X + 0.5f, vector.Y - 0.1f, vector.Z + 0.5f);

	    return curPos;
    }

    
    /// <summary>
    /// Rebuilds all probe points from the current position and facing. The Up probes reach two
    /// cells out, so a climb is recognised from rail one level up beyond the adjacent cell, while
    /// the Down probes look directly below the adjacent cell. For a cart centred at (10.5, 5.5,
    /// 10.5) facing +Z, forwardDir is (10.5, 5.5, 11.5), forwardDirUp (10.5, 6.5, 12.5) and
    /// forwardDirDown (10.5, 4.5, 11.5).
    /// </summary>
    private void UpdateDir()
    {
	    forwardDir = transform.forward + transform.position;
	    forwardDirUp = transform.forward * 2 + transform.position + new Vector3(0, 1, 0);
	    // One ahead and one up, the cell whose solid flag CheckForRails tests.
	    forwardTypeUp = transform.forward + transform.position + new Vector3(0, 1, 0);
	    forwardDirDown = transform.forward + transform.position + new Vector3(0, -1, 0);
	    
	    leftDir = -transform.right + transform.position;
	    leftDirUp = -transform.right * 2 + transform.position + new Vector3(0, 1, 0);
	    leftDirDown = -transform.right + transform.position + new Vector3(0, -1, 0);
	    
	    rightDir = transform.right + transform.position;
	    rightDirUp = transform.right * 2 + transform.position + new Vector3(0, 1, 0);
	    rightDirDown = transform.right + transform.position + new Vector3(0, -1, 0);
    }
    
    
    

    /// <summary>
    /// Per frame: adjusts speedModificator, moves toward the queued waypoint, and drives animation,
    /// sound and the boost timer. All of it is skipped while a settings window is open, which
    /// freezes the cart in place.
    /// </summary>
    public void Update()
    {
	    if (settings.isWindowOpen())
	    {
		    return;
	    }
	    
	    // breaking
	    
	    if (moving == Moving.Stop)
	    {
		    // Normal braking after Stop; from 1 at brakingLerpSpeed 1 this takes about one second
		    // of frames.
		    if (speedModificator > 0 && !destroyed && !jumped)
		    {
			    speedModificator -= Time.deltaTime * brakingLerpSpeed;
		    }
		    else if (speedModificator > 0 && (destroyed || jumped))
		    {
			    // A crashed or airborne cart loses speed at crashLerpSpeed instead.
			    speedModificator -= Time.deltaTime * crashLerpSpeed;
		    }
		    else if (speedModificator <= 0)
		    {
			    speedModificator = 0;
		    }
	    }
	    
	    // moving
	    else
	    {
		    
		    // Steers toward the ceiling from either side, so the cart also slows after a boost
		    // ends and the ceiling drops back to 1; with no clamp the value settles within one
		    // frame's step of the ceiling.
		    if (speedModificator < maxSpeedModificator && !destroyed && !jumped) 
		    {
			    speedModificator += Time.deltaTime * movementLerpSpeed;
		    }
		    else if (speedModificator > maxSpeedModificator && !destroyed && !jumped)
		    {
			    speedModificator -= Time.deltaTime * movementLerpSpeed;
		    }
		    else if (speedModificator > 0 && (destroyed || jumped)) 
		    {
			    // While destroyed or airborne, a move command gives no acceleration and the speed
			    // runs down to 0.
			    speedModificator -= Time.deltaTime * crashLerpSpeed;
						
			    if (speedModificator <= 0)
			    {
				    speedModificator = 0;
			    }
		    }
	    }

	    
	    // Distance for this frame, e.g. 1/60 s × 5 × 1.5 = 0.125 units during a one-generator
	    // boost.
	    actualSpeed = Time.deltaTime * movementSpeed * speedModificator;
	    
	    
	    // moving
	    if (waypoints.Count > 0 && !destroyed && !jumped) 
	    {
		    // Marks the cart busy so FindWay does not queue another target until this one is
		    // reached.
		    inMove = true;
		    targetPosition = waypoints[0];
		    transform.position = Vector3.MoveTowards(transform.position, targetPosition, actualSpeed);
		    
		    // Vector3.MoveTowards lands exactly on the target once the remaining distance is
		    // within the step, so this equality check ends the approach; clearing the list lets
		    // the else branch refresh the probes next frame.
		    if (transform.position == targetPosition)
		    {
			    waypoints.Clear();
		    }
	    }
	    else
	    {
		    // With no target the probes follow the cart every frame, which keeps them correct
		    // after arrival, a rotation or a drift while airborne.
		    UpdateDir ();
		    inMove = false;
	    }
	    

	    if (destroyed || jumped)
	    {
		    // A crashed or airborne cart drifts toward forwardDir, which was just rebuilt one cell
		    // ahead, so it keeps sliding forward at the decaying speed.
		    transform.position = Vector3.MoveTowards(transform.position, forwardDir, actualSpeed);
	    }

	    
	    else 
	    {
		    // animtion and sounds
		    
		    animation.Play(animationName);
		    // Ride animation speed follows the multiplier, so at rest the clip stands still.
		    animation [animationName].speed = speedModificator;


		    if (!NGUITools.mute && actualSpeed > 0) 
		    {
			    // Mathf.Lerp clamps its factor to 0..1, so pitch runs from 0.5 to 1 and volume
			    // from 0.2 to 0.5 up to normal speed and stays at the top during a boost.
			    sound.pitch = Mathf.Lerp(0.5f, 1f, speedModificator);
			    sound.volume = Mathf.Lerp(0.2f, 0.5f, speedModificator);

			    if (!sound.isPlaying)
			    {
				    sound.Play();
			    }
		    }
		    else if (sound.isPlaying)
		    {
			    sound.pitch = 0.5f;
			    sound.volume = 0.2f;
			    sound.Stop ();
		    }
		    
		    // Counts the boost down only while on the rails; once t reaches 0, speedUp clears and
		    // the next plain rail sets the ceiling back to 1.
		    if (speedUp)
		    {
			    if (t > 0)
			    {
				    t -= Time.deltaTime;
			    }
			    else if(t <= 0)
			    {
				    speedUp = false;
			    }
		    }
	    }
    }
    
    
    
    
    
    /// <summary>
    /// Keeps a mounted player on the saddle after all movement of the frame.
    /// </summary>
    public void LateUpdate()
    {
	    if (!mounted) 
	    {
		    return;
	    }
	    
	    Vector3 pos = Vector3.zero;
	    pos.x = saddlePivot.position.x;
	    pos.y = saddlePivot.position.y;
	    pos.z = saddlePivot.position.z;
	    
	    // Vector3.Slerp clamps its factor to 0..1 and Time.time is the seconds since start, so
	    // after the first second of play the player is placed exactly on the saddle pivot every
	    // frame.
	    player.transform.position = Vector3.Slerp (player.transform.position, pos, Time.time);
	    
    }
    
    
    
    
    /// <summary>
    /// Single place where targets enter the list; Update consumes them.
    /// </summary>
    private void AddWaypoint(Vector3 position)
    {
	    waypoints.Add(position);
    }
}
