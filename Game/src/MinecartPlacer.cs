/*
 * Spawns a minecart onto rails near the traced block. Spawn gathers colliders within 0.5 of the
 * traced cell's centre. For each non-RailsUP rails collider, it reads the Euler angles of whatever
 * lies below the rail and may add a 180-degree turn from the camera direction. It then starts
 * SpawnSequence on MasterDatabase.instance. The three messages are static and built once by the
 * first Start, so every instance shares them.
 */
using UnityEngine;
using System;
using com.quavarex.i18n;
using static Notify;

public class MinecartPlacer : VehiclePlacer {
	private static TimedMessage placeWarning;
	private static TimedMessage placeSuccess;
	private static TimedMessage placeWarningFlat;
	
	void Start()
	{
		if(placeWarningFlat == null)
			placeWarningFlat = new TimedMessage(T.UI("Minecart can only be placed on flat rails!"), Color.red, 2.0f);
		if(placeWarning == null)
			placeWarning = new TimedMessage(T.UI("Try to use minecart closer to rails!"), Color.red, 2.0f);
		if(placeSuccess == null)
			placeSuccess = new TimedMessage(T.UI("Minecart placed"), Color.green, 2.0f);
	}

	public override void Spawn(Vector3 pos, Vector3 rot)
	{
		// The pos and rot parameters are ignored. The spawn point is the centre of the last traced
		// cell.
		Vector3 spawnPos = new Vector3(tracerHit.x + .5f, tracerHit.y + .5f, tracerHit.z + .5f);	
		Collider[] cols = Physics.OverlapSphere(spawnPos, 0.5f);
		
		foreach(Collider col in cols)
		{
			if(col.CompareTag("Rails"))
			{
				if(col.gameObject.GetComponentInChildren<RailsType>().type != RailsType.Type.RailsUP)
				{
					Vector3 rot2 = new Vector3(0, 0, 0);
					Vector3 f = new Vector3(0, 0, 0);
					RaycastHit hit;

					// The ray starts 0.35 below the rail's position so that it can hit the object
					// under it.
					if (Physics.Raycast(new Vector3(col.transform.position.x, col.transform.position.y - 0.35f, col.transform.position.z), col.transform.TransformDirection(Vector3.down), out hit))
					{
						rot2 = hit.transform.eulerAngles;
						Ray ray = Helper.GetCameraRay ();
						Vector3 direction = ray.direction;
						
						if(player != null)
						{
							// The angles are compared exactly, so other y angles leave f at zero.
							// For rails at 0 or 180, the cart is turned when the larger horizontal
							// direction component is negative. For example, direction (-0.8, 0,
							// 0.2) has dominant x below zero, so f = (0,180,0).
							if(((rot2.y == 0) || (rot2.y == 180)))
							{
								if(Mathf.Abs(direction.x) > Mathf.Abs(direction.z))
								{
									if(direction.x < 0)
									{
										f = new Vector3(0, 180, 0);
									}
								}
								else
								{
									if(direction.z < 0)
									{
										f = new Vector3(0, 180, 0);
									}
								}
							}
							else if((rot2.y == 90) || (rot2.y == 270))
							{
								if(Mathf.Abs(direction.x) > Mathf.Abs(direction.z))
								{
									if(direction.x < 0)
									{
										f = new Vector3(0, 180, 0);
									}
								}
								else
								{
									// At 90 or 270 the z test is reversed: a positive z turns the
									// cart.
									if(direction.z > 0)
									{
										f = new Vector3(0, 180, 0);
									}
								}
							}
						}
					}
					
					MasterDatabase.instance.StartCoroutine(SpawnSequence(col.transform.position, Quaternion.Euler(rot2 + f)));
				}
				else
				{
					placeWarningFlat.Send();
				}
			}
		}
		
		// This warning appears only when nothing overlaps. Colliders that are not rails send no
		// message.
		if(cols.Length <= 0)
		{
			placeWarning.Send();
		}
	}

	protected override void OnSpawn ()
	{
		base.OnSpawn ();
		placeSuccess.Send();
	}
}
