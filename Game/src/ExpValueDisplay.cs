/*
 * Scales this object on x to fill the experience bar: curExp / maxExp times the same capped length
 * the max display uses, so 26 of 65 with adjust 30 gives 0.4 × 2 = 0.8.
 */
using UnityEngine;

public class ExpValueDisplay : MonoBehaviour {
	
	public Experience stat;
	public float adjust = 30;
	public int maxCount = 10;
	
	// Use this for initialization
	void Start () {
		stat.OnExperience += UpdateExp;
		UpdateExp(stat.curExp, stat.maxExp);
	}
	
	void UpdateExp(int curExp, int maxExp)
	{
		Vector3 scale = transform.localScale;
		int mult = Mathf.FloorToInt(maxExp/adjust);
		mult = Mathf.Clamp(mult, 0, maxCount);
		scale.x = (float)curExp/(float)maxExp * mult;
		
		transform.localScale = scale;
	}
}
