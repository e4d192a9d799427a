/*
 * Every unloadEvery seconds, starting one interval after Start, asks Unity to unload unused assets
 * if settings.allowUnload is true at that moment.
 */
using System.Collections;
using UnityEngine;

public class UnloadResources : MonoBehaviour
{
	public float unloadEvery;

	public GameSettings settings;

	private void Start()
	{
		StartCoroutine(Unload());
	}

	private IEnumerator Unload()
	{
		while (true)
		{
			yield return new WaitForSeconds(unloadEvery);
			if (settings.allowUnload)
			{
				Debug.Log("Unload Unused Assets");
				Resources.UnloadUnusedAssets();
			}
		}
	}
}
