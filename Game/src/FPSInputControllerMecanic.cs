/*
 * Tank-style control: the vertical axis moves along the character's own facing, and the horizontal
 * axis turns it at up to rotationSpeed degrees per second.
 */
using UnityEngine;

[RequireComponent(typeof(CharacterMotor))]
[AddComponentMenu("Character/FPS Input Controller")]
public class FPSInputControllerMecanic : MonoBehaviour
{
	CharacterMotor motor;
    public Camera playerCamera;
	public float rotationSpeed = 50;
	
	Vector3 directionVector;
	Vector3 rotationVector;

	public JumpController jumpButton;

	// Use this for initialization
	void Awake () {
		motor = GetComponent<CharacterMotor>();
		
        if (playerCamera == null)
            playerCamera = Camera.main;
	}
	
	// Update is called once per frame
	void Update () {				
		directionVector = new Vector3(0,0,Input.GetAxis("Vertical"));
		rotationVector.y = Input.GetAxis("Horizontal") * rotationSpeed;

		// With only z set, this keeps the sign and squares the size: an axis value of -0.5 gives
		// -0.25.
		if (directionVector != Vector3.zero) {
			float directionLength = directionVector.magnitude;
			directionVector = directionVector / directionLength;
			directionLength = Mathf.Min(1, directionLength);
			
			directionLength *= directionLength;
			
			directionVector *= directionLength;
		}
		
		// y is reassigned every frame before this scaling, so turns do not accumulate.
		rotationVector *= Time.deltaTime;
		transform.Rotate(0, rotationVector.y, 0);
		
		motor.SetInputMoveDirection(0, (transform.rotation * directionVector));
	}
}
