using UnityEngine;

/// <summary>
/// On-screen move stick. Dragging from the stick's centre moves the player: a drag of radius pixels
/// or more is full speed. With centre-on-press the centre is wherever the press starts.
/// </summary>
public class UIJoystick : MonoBehaviour
{
	public CharacterMotor motor;
	public Transform thumb;
	public float radius = 60f;

	private bool centerOnPress;
	private bool pressed;
	private Vector2 center;
	private Vector2 input;

	public void SetCenterOnPress(bool value)
	{
		centerOnPress = value;
	}

	void Start()
	{
		motor = motor ?? GameObject.FindGameObjectWithTag("Player").GetComponent<CharacterMotor>();
	}

	void OnPress(bool isPressed)
	{
		pressed = isPressed;
		input = Vector2.zero;
		if (isPressed)
		{
			center = centerOnPress ? UICamera.currentTouch.pos : (Vector2)UICamera.currentCamera.WorldToScreenPoint(transform.position);
			OnDrag(Vector2.zero);
		}
		else if (thumb != null)
		{
			thumb.localPosition = Vector3.zero;
		}
	}

	void OnDrag(Vector2 delta)
	{
		if (!pressed)
			return;
		input = (UICamera.currentTouch.pos - center) / radius;
		if (input.sqrMagnitude > 1f)
			input = input.normalized;
		if (thumb != null)
			thumb.localPosition = input * radius;
	}

	void Update()
	{
		motor.SetInputMoveDirection(CharacterMotor.INPUT_TOUCH, motor.transform.rotation * new Vector3(input.x, 0f, input.y));
	}

	void OnDisable()
	{
		pressed = false;
		input = Vector2.zero;
		if (motor != null)
			motor.SetInputMoveDirection(CharacterMotor.INPUT_TOUCH, Vector3.zero);
	}
}
