/*
 * Plays a flame animation on its own layer and cross-fades the lower layer between walk and idle,
 * based on the motor's movement and grounded state.
 */
using UnityEngine;

public class TorchAnimation : MonoBehaviour {
	public string walkAnimationName;
	public string idleAnimationName;
	public string flameAnimationName;

	public CharacterMotor  motor;
	private Animation animation;

	void Start () {
		animation = this.GetComponent<Animation>();

		animation.wrapMode = WrapMode.PingPong;
		animation[idleAnimationName].wrapMode = WrapMode.Loop;

		// Walk and idle share layer -1 and the flame uses layer 1, so the cross-fades in Update
		// leave the flame playing.
		animation[walkAnimationName].layer = -1;
		animation[idleAnimationName].layer = -1;
		animation[flameAnimationName].layer = 1;

		animation.Stop ();
		animation.Play (flameAnimationName);
	}

	void Update () {
		// A squared direction of 0.1 is about 0.32 in length. Walking needs that much input and
		// contact with the ground.
		if (motor.GetDirection().sqrMagnitude > 0.1 && motor.grounded) 
		{
			animation.CrossFade(walkAnimationName, 0.3f);
		}
		else {
				animation.CrossFade (idleAnimationName, 0.3f);
		}
	}
}
