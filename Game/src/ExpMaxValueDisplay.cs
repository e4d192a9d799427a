/*
 * Sets this object's x scale to the current level's experience requirement in whole units of
 * adjust, capped at maxCount, on start and on each OnExperience event: 65 / 30 floors to 2.
 */
using UnityEngine;

public class ExpMaxValueDisplay : MonoBehaviour {

	public Experience stat;
	public float adjust = 30;
	public int maxCount = 10;

	// Use this for initialization
	void Start () {
		stat.OnExperience += UpdateHealth;
		UpdateHealth(stat.curExp, stat.maxExp);
	}
	
	void UpdateHealth(int curExp, int max)
	{
		Vector3 scale = transform.localScale;
		int mult = Mathf.FloorToInt(max/adjust);
		mult = Mathf.Clamp(mult, 0, maxCount);
		scale.x = mult;
		
		transform.localScale = scale;
	}
}
