/*
 * Every period seconds, swaps the renderer's materials between the close and far sets by whether
 * the main camera is within dist of this object's position plus 16 on each axis.
 */
using UnityEngine;
using System.Collections;

public class ShaderLOD : MonoBehaviour {
	
	public Material[] close;
	public Material[] far;
	public float dist = 30;
	public float period = 3;
	
	Transform tr;
	Renderer rd;

	// Use this for initialization
	void Start () {
		tr = transform;
		rd = GetComponent<Renderer>();
		
		StartCoroutine(adjustMaterial());
	}
	
	float calculateDist2() {
		Vector3 pos = tr.position + new Vector3(16, 16, 16);
		return Vector3.SqrMagnitude(pos - Camera.main.transform.position);
	}
	
	IEnumerator adjustMaterial() {
		// Starting true means the first check assigns far only when out of range; materials change
		// only when the state flips.
		bool wasClose = true;
		while (true) {
			yield return new WaitForSeconds(period);
			
			bool isClose = calculateDist2() < dist * dist;
			
			if (isClose && !wasClose) {
				rd.materials = close;
			} else if (!isClose && wasClose) {
				rd.materials = far;
			}
			
			wasClose = isClose;
		}
	}
}
