/*
 * Places an elevator onto a pipe at the traced block. Spawn looks for pipe colliders at the traced
 * cell and derives a rotation from the pipe's axis and, for upright pipes, from the camera's look
 * direction. It then hands the position and rotation to SpawnSequence, which runs on the shared
 * MasterDatabase coroutine runner, and OnSpawn reports success afterwards. Both messages are
 * static, so every placer shares them.
 */
using UnityEngine;
using com.quavarex.i18n;
using Blocksters.MathLib;
using static Notify;

public class ElevatorPlacer : VehiclePlacer {

	public enum VerticalOrientation{South=0, North, East, West};

	public float searchRadius=1;
	private VerticalOrientation verticalOrientation;
	private Vector3i voxel;
	string blockName;
	private PipeOrientation pipeOrientation;
	Quaternion elevatorOrientation;
	static TimedMessage placeWarning;
	static TimedMessage placeSuccess;
	
	void Start() {
		if (placeWarning==null) {
			placeWarning = new TimedMessage(T.UI("Try to use elevator closer to pipes!"), Color.red, 2f);
		}
		if (placeSuccess==null) {
			placeSuccess = new TimedMessage(T.UI("Elevator placed"), Color.green, 2f);
		}
	}
	
	public override void Spawn(Vector3 pos, Vector3 rot) {
		// Adding 0.5 on each axis moves from the traced cell's integer coordinates to its centre,
		// where a sphere of radius 0.2 is probed.
		Vector3 worldAxisWithOffset = new Vector3(tracerHit.x+0.5f, tracerHit.y+0.5f, tracerHit.z+0.5f);
		Collider[] cols = Physics.OverlapSphere(worldAxisWithOffset, 0.2f);
		foreach(Collider col in cols) {
			if(col.CompareTag ("Pipe"))  {
				Debug.LogWarning ("Found pipe");
				pipeOrientation = col.GetComponent<PipeOrientation>();

				Ray lookRay = Helper.GetCameraRay ();
				
				Vector3 orientation = lookRay.direction;
				if (player!=null) {
					// The larger horizontal component of the look ray picks the facing. A
					// direction of (0.3, -0.5, -0.8) has |z| greater than |x| and a negative z, so
					// it gives South, which a Y-axis pipe turns into Euler(0, 90, 90). Without a
					// player, the previous facing is kept.
					if (Mathf.Abs(orientation.x)>Mathf.Abs (orientation.z)) {
						if (orientation.x > 0) {
							verticalOrientation = VerticalOrientation.East;
						}
						else {
							verticalOrientation = VerticalOrientation.West;
						}
					}
					else {
						if (orientation.z > 0) {
							verticalOrientation = VerticalOrientation.North;
						}
						else {
							verticalOrientation = VerticalOrientation.South;
						}
					}
				}
				
				
				if (pipeOrientation==null) {
					Debug.LogWarning ("null pipe orientation");
					// This return leaves Spawn entirely, so later colliders are not checked.
					return;
				}
				switch (pipeOrientation.axis) {
				case PipeOrientation.Axis.X:
					elevatorOrientation = Quaternion.Euler(0f, 0f, 0f);
					break;
				case PipeOrientation.Axis.Z:
					elevatorOrientation = Quaternion.Euler(0f, 90f, 0f);
					break;
				case PipeOrientation.Axis.Y:
					if (verticalOrientation == VerticalOrientation.South) {
						elevatorOrientation = Quaternion.Euler(0f, 90f, 90f);
					}
					else if (verticalOrientation == VerticalOrientation.North) {
						elevatorOrientation = Quaternion.Euler(0f, 270f, 90f);
					}
					else if (verticalOrientation == VerticalOrientation.East) {
						elevatorOrientation = Quaternion.Euler(0f, 0f, 90f);
					}
					else if (verticalOrientation == VerticalOrientation.West) {
						elevatorOrientation = Quaternion.Euler(0f, 180f, 90f);
					}
					break;
				default:
					Debug.LogWarning ("invalid pipe orientation");
					break;
				}
				// Every pipe collider in the sphere starts its own spawn sequence at that pipe's
				// position.
				MasterDatabase.instance.StartCoroutine(SpawnSequence (col.transform.position, elevatorOrientation));
				
			}
		}
		// The warning goes out only when the sphere hit nothing at all; hits without the Pipe tag
		// send no message.
		if (cols.Length<=0) {
			placeWarning.Send();
		}
		return;
	}


	protected override void OnSpawn ()
	{
		base.OnSpawn ();
		placeSuccess.Send();
	}
	

	
}
