using UnityEngine;

public class Enabler : MonoBehaviour
{
	public GameObject enableWith;
	
	private void OnEnable()
	{
		// This activates the linked object and all its children whenever this object is enabled.
		enableWith.SetActiveRecursively(true);
	}

	private void OnDisable()
	{
		// On quit the object may already be destroyed
		if (enableWith != null)
			enableWith.SetActiveRecursively(false);
	}
}
