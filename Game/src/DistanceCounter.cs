/*
 * Tracks how far this object moves on the horizontal X-Z plane, split into on foot, in a vehicle
 * and on other mounts. Start loads the totals from CharPrefs and starts a coroutine. Every second
 * the coroutine adds the rounded distance to one total and raises OnDistanceChange. Save writes
 * the totals back under the same keys.
 */
using System;
using System.Collections;
using UnityEngine;

public class DistanceCounter : MonoBehaviour
{
	public int distanceTravelled;
	public int distanceTravelledInVehicle;
	public int distanceTravelledMounted;

	public static DistanceCounter instance;
	
	private Vector2 lastPosition;
	private PlayerHealth playerHealth;
	
	private void Awake()
	{
		instance = this;
	}

	private void Start()
	{
		distanceTravelled = CharPrefs.Current().GetInt("Distance Travelled");
		distanceTravelledInVehicle = CharPrefs.Current().GetInt("Distance Travelled In Vehicle");
		distanceTravelledMounted = CharPrefs.Current().GetInt("Distance Travelled Mounted");
		playerHealth = gameObject.GetComponent<PlayerHealth>();
		StartCoroutine(DistanceCalculator());
	}
	
	public IEnumerator DistanceCalculator() {
		// Nothing is counted in the first five seconds, because the baseline position is only
		// taken after this wait.
		yield return new WaitForSeconds(5);
		
		lastPosition = new Vector2(transform.position.x, transform.position.z);
		
		while (true) {
			yield return new WaitForSeconds(1);
			
			// While the player is not hittable, the baseline is re-taken every frame, so movement
			// in that state is never added.
			while (!playerHealth.hittable) {
				yield return new WaitForEndOfFrame();
				lastPosition = new Vector2(transform.position.x, transform.position.z);
			}
			
			var tempDistance = Vector2.Distance(new Vector2(transform.position.x, transform.position.z), lastPosition);
			
			if (!PlayerMounted.isMounted){
				// Each one-second step is rounded on its own, so steady movement of 0.4 units a
				// second rounds to 0 each time and adds nothing.
				distanceTravelled += Mathf.RoundToInt(tempDistance);
			} else if (PlayerMounted.isMounted && PlayerMounted.mounted.CompareTag("Vehicle")) {
				distanceTravelledInVehicle += Mathf.RoundToInt(tempDistance);
			} else if (PlayerMounted.isMounted) {
				distanceTravelledMounted += Mathf.RoundToInt(tempDistance);
			}
			
			lastPosition = new Vector2(transform.position.x, transform.position.z);

			if (OnDistanceChange != null)
				OnDistanceChange(this);
		}
	}
	
	public event Action<DistanceCounter> OnDistanceChange;
	
	public void Save()
	{
		CharPrefs.Current().SetInt("Distance Travelled", distanceTravelled);
		CharPrefs.Current().SetInt("Distance Travelled In Vehicle", distanceTravelledInVehicle);
		CharPrefs.Current().SetInt("Distance Travelled Mounted", distanceTravelledMounted);
	}
}
