/*
 * Plays the rod's Shoot animation whenever FishRodInput raises OnThrow, then crossfades back to
 * Idle after throwAnimationLength seconds. It only listens while the component is enabled.
 */
using UnityEngine;
using System.Collections;

public class FishRod : MonoBehaviour 
{
	public Animation animation;
	public Transform endPoint;
	public float throwAnimationLength = 3f;
	
	public void ThrowFloat ()
	{
		StartCoroutine("Animate");
	}

	IEnumerator Animate ()
	{
		animation.CrossFade("Shoot");
		yield return new WaitForSeconds(throwAnimationLength);
		animation.CrossFade("Idle");
	}

	private void OnEnable()
	{
		FishRodInput.OnThrow += ThrowFloat;
		animation.CrossFade("Idle");
	}

	private void OnDisable()
	{
		FishRodInput.OnThrow -= ThrowFloat;
	}
}
