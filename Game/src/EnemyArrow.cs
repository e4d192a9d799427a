using System.Collections;
using UnityEngine;

/// <summary>
/// A projectile shot by a mob (its flight is the ItemMotor's). It hurts the first player or pet it
/// touches, then disappears; a miss is removed after lifeTime seconds.
/// </summary>
public class EnemyArrow : MonoBehaviour
{
	public float lifeTime = 10f;

	private GameObject user;
	private float damage;

	public void AssignUser(GameObject user, float damage)
	{
		this.user = user;
		this.damage = damage;
	}

	IEnumerator Start()
	{
		yield return new WaitForSeconds(lifeTime);
		Destroy(gameObject);
	}

	void OnTriggerEnter(Collider other)
	{
		if (user == null || !(other.CompareTag("Player") || other.CompareTag("Pet")))
			return;

		HealthBase target = other.GetComponent<HealthBase>();
		if (target == null || target.IsDead())
			return;

		target.Attacked(-damage, user.GetComponent<HealthBase>(), null);
		user = null;
		Destroy(gameObject);
	}
}
