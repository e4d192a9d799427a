using UnityEngine;

/// <summary>
/// Turns this object to face the main camera each frame.
/// </summary>
public class FacePlayer : MonoBehaviour {
		
		Transform camera;
		Transform tr;

		// Use this for initialization
		void Start () {
		// Camera.main is read once, so a later camera change is not followed.
		camera = Camera.main.transform;
		tr = transform;
		}
		
		// Update is called once per frame
		void Update () {
		tr.LookAt(camera);	
		}
}
