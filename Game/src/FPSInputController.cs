/*
 * Each frame, while the cursor is locked, turns keyboard and Moga stick movement into
 * camera-relative motor input. It also combines the keyboard, Xbox, Moga and on-screen jump
 * buttons.
 */
using UnityEngine;

[RequireComponent(typeof(CharacterMotor))]
[AddComponentMenu("Character/FPS Input Controller")]
public class FPSInputController : MonoBehaviour
{
	public CharacterMotor motor;
    public Transform playerCamera;
	public Inventory inventory;
	public MogaManager moga;

	public JumpController jumpButton;
	
	// Use this for initialization
	void Awake () {
		motor = GetComponent<CharacterMotor> ();

        if (playerCamera == null)
            playerCamera = Camera.main.transform;

        inventory = GameObject.FindGameObjectWithTag("Settings").GetComponent<Inventory>();
	}
	
	// Update is called once per frame
	void Update () {
		if (!UICustomCursor.current.Locked)
            return;

		Vector3 directionVector = new Vector3(Input.GetAxis("Horizontal"),0,Input.GetAxis("Vertical"));
		if(MogaManager.isMogaConnected) {
			directionVector += new Vector3(moga.GetAxis(MogaManager.AXIS_LX),0,-moga.GetAxis(MogaManager.AXIS_LY));
		}

		// Normalizes the vector, caps its length at 1 and squares it, so half deflection gives
		// quarter speed and keyboard plus pad summing past 1 is capped.
		if (directionVector != Vector3.zero) {
			float directionLength = directionVector.magnitude;
			directionVector = directionVector / directionLength;
			directionLength = Mathf.Min(1, directionLength);
			
			directionLength *= directionLength;
			
			directionVector *= directionLength;
		}
		
		motor.SetInputMoveDirection(0, (playerCamera.rotation * directionVector));
		// Jump holds while any source is pressed, and with no on-screen button assigned that
		// source counts as released.
		motor.SetInputJump(Input.GetButton("Jump") || XboxController.GetButton(XboxController.Button.A) || moga.GetButton(MogaManager.KEYCODE_BUTTON_A) || (jumpButton != null ? jumpButton.pressed : false));
	}
}
