/*
 * Floating text that rises from where it was enabled at upSpeed times a random factor between 0.2
 * and 1.5, turning to face the player if rotate is on. Movement freezes while the inventory pause
 * is on, and text and colour arrive through SendMessage calls to SetLable and SetColor.
 */
using UnityEngine;

public class HealthLable : MonoBehaviour {
	public float upSpeed;
	public bool	rotate = true;
		
	private UILabel 		lable;
	private Transform 	player;
	private Transform 	tr;
	private Vector3 		trUp;
	private float			random;
	
	private void Awake () {
		GameObject ob = GameObject.FindGameObjectWithTag("Player");
		if(ob != null) {
			player = ob.GetComponent<Transform>();
		}
		lable = gameObject.GetComponentInChildren<UILabel>();
		tr = gameObject.transform;
	}
	
	private void OnEnable () {
		// Resets the start point and speed factor on each enable, so a reused label starts fresh.
		trUp = tr.position;
		random = Random.Range(0.2f, 1.5f);
	}
	
	// IF ENABLED - MOVE THE LABLE UP
	private void Update () {
		if(Inventory.isPaused)
			return;
		
		if(rotate && player != null)
			tr.LookAt(player);
		
		trUp.y += Time.deltaTime * upSpeed * random;
		tr.position = trUp;
	}
	
	private void SetLable (string text) {
		if(lable != null)
			lable.text = text;
	}
	private void SetColor (Color color) {
		if(lable != null)
			lable.color = color;
	}
	/// <summary>
	/// Removes the whole label object, not just this component.
	/// </summary>
	private void Destroy () {
		Destroy(gameObject);
	}
}
