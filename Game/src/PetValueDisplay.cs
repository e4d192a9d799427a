/*
 * Scales a bar to show a value against its maximum, and the full bar widens by one unit for each
 * adjust of maximum.
 */
using UnityEngine;

public class PetValueDisplay : MonoBehaviour {
	public Transform target;
	public Transform targetMax;
	public float adjust = 30f;
	public int maxCount = 10;

	void Start(){
		target.localScale = new Vector3(0f, 1f, 1f);
	}

	public void UpdateStat(float value, float maxValue){
		Vector3 scaleTarget = target.localScale;
		Vector3 scaleMax = targetMax.localScale;

		// With maxValue 75 and adjust 30 the bar is 2 units wide, capped at maxCount, and a value
		// of 30 fills 0.8 of it.
		int healthTimes = Mathf.FloorToInt(maxValue / adjust);
		healthTimes = Mathf.Clamp(healthTimes, 0, maxCount);

		scaleTarget.x = (value / maxValue) * healthTimes;
		scaleMax.x = healthTimes;


		target.localScale = scaleTarget;
		targetMax.localScale = scaleMax;
	}
}
