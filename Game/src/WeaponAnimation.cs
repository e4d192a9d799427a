using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// On a melee weapon model: plays a swing and, hitDelay seconds in, reports every object within
/// hitRadius of hitPoint through OnHit. The player is never reported.
/// </summary>
public class WeaponAnimation : MonoBehaviour
{
	public string[] attackAnimations = new string[0];
	public Transform hitPoint;
	public float hitRadius = 1f;
	public float hitDelay = 0.2f;
	public float attackTime = 0.5f;
	public LayerMask hitLayers = -68157441;

	[NonSerialized]
	public bool isAttacking;

	public event Action<GameObject> OnHit;

	/// <summary>
	/// id picks the animation; -1 (or any id out of range) a random one.
	/// </summary>
	public void AttackAnim(int id)
	{
		if (isAttacking)
			return;

		if (attackAnimations.Length > 0)
		{
			if (id < 0 || id >= attackAnimations.Length)
				id = UnityEngine.Random.Range(0, attackAnimations.Length);
			Animation anim = GetComponent<Animation>();
			if (anim != null)
				anim.Play(attackAnimations[id]);
		}
		StartCoroutine(Attack());
	}

	IEnumerator Attack()
	{
		isAttacking = true;
		yield return new WaitForSeconds(hitDelay);

		Transform point = hitPoint ?? transform;
		foreach (Collider col in Physics.OverlapSphere(point.position, hitRadius, hitLayers))
		{
			if (!col.CompareTag("Player") && OnHit != null)
				OnHit(col.gameObject);
		}

		yield return new WaitForSeconds(Mathf.Max(0f, attackTime - hitDelay));
		isAttacking = false;
	}
}
