/*
 * Maps player input onto whichever elevator and rail vehicle are currently assigned, skipping any
 * that are null. The jump button or controller A stops both and takes priority over the vertical
 * axis, which acts only beyond a 0.2 dead zone. MoveForward calls the vehicles' MoveBackward, and
 * MoveBackward calls their MoveForward.
 */
using UnityEngine;

public class ElevatorActions : MonoBehaviour {
	
	public Elevator activatedElevator;
	public RailRoadVehicle activatedRailRoad;
	public MogaManager moga;
	
	private float lastDir;

	
	void Update()
	{
		if(Input.GetButton ("Jump") || XboxController.GetButton (XboxController.Button.A) || moga.GetButton (MogaController.Button.A)) 
		{
			lastDir = 0f;
			Stop ();
		} 
		else if(Input.GetAxis("Vertical") > 0.2f)
		{
			MoveForward();
		} 
		else if(Input.GetAxis("Vertical") < -0.2f)
		{
			MoveBackward();
		} 
	}
	
	public void MoveForward()
	{
		if(activatedElevator != null)
		{
			activatedElevator.MoveBackward();
		}
		if(activatedRailRoad != null)
		{
			activatedRailRoad.MoveBackward();
		}
	}
	
	public void MoveBackward()
	{
		if(activatedElevator != null)
		{
			activatedElevator.MoveForward();
		}
		if(activatedRailRoad != null)
		{
			activatedRailRoad.MoveForward();
		}
	}
	
	public void Stop()
	{
		if(activatedElevator != null)
		{
			activatedElevator.Stop();
		}
		if(activatedRailRoad != null)
		{
			activatedRailRoad.Stop();
		}
	}

}
