/*
 * Each frame while guiShake is on, the local X and Y are set either to initialLocalPos or, while
 * shake is set, to a sine path. X runs a quarter phase ahead and Y at twice the frequency, which
 * traces a figure-eight.
 */
using UnityEngine;

public class GUIShaking : MonoBehaviour {

	// OnOff
	public bool guiShake = true;
	
	public Vector2 shakeDistance = new Vector2(0.2f, 0.3f);
	public float shakeSpeed = 5f;
	public Vector3 initialLocalPos;
	public bool shake;
	private Transform t;
	private float percentage;

	void Awake()
	{
		t = transform;
	}
	
	void Update(){
		if(guiShake){
			if(shake) 
				percentage = 1f;
			else 
				percentage = 0f;
			float speed = shakeSpeed;
			float x = initialLocalPos.x + shakeDistance.x * Mathf.Sin(Time.time * speed + Mathf.PI / 2f);
			// percentage is only ever 0 or 1, so the blend snaps between rest and shaking; Z is
			// kept unchanged.
			float finalX = initialLocalPos.x * (1f - percentage) + x * percentage;
			float y = initialLocalPos.y + shakeDistance.y * Mathf.Sin(Time.time * 2f * speed);
			float finalY = initialLocalPos.y * (1f - percentage) + y * percentage;
			
			t.localPosition = new Vector3(finalX, finalY, t.localPosition.z);
		}
	}
}
