/*
 * Counts a cooldown down each frame and, once it reaches zero, tries every frame to hit a target
 * within 4 units and in front. A hit sends negative damage and restarts the cooldown.
 */
using UnityEngine;

public class EnemyAttack : MonoBehaviour {
	public GameObject target;
	public int attackDamage;
	public float attackTimer;
	public float coolDown;
	void Start(){
		attackTimer = 0;
	}
	
	void Update(){ //continue to update
		//cooldown
		
		if (attackTimer > 0){
			attackTimer -= Time.deltaTime;
		}
		
		if (attackTimer < 0){
			attackTimer = 0;
		}
		
		if(attackTimer == 0){
			Attack();
		}
	}
	
	void Attack(){		//Begin Attack call
		float distance = Vector3.Distance(target.transform.position, transform.position);
		
		Vector3 dir = (target.transform.position - transform.position).normalized;
		// A positive dot product means the target is within 90° of forward.
		float direction = Vector3.Dot(dir, transform.forward);
		
		if (distance < 4 && direction > 0){
			target.SendMessage("Attack", -attackDamage);
			BroadcastMessage("AttackAnim");
			attackTimer = coolDown;
		}
	}
	
	void Die(){
		enabled = false;
	}
}
