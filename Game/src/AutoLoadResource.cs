using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Loads a model from Resources (resourceName) as a child of this object when it is first enabled,
/// then raises OnResourceLoaded; child is the loaded copy.
/// </summary>
public class AutoLoadResource : MonoBehaviour
{
	public string resourceName;

	[NonSerialized]
	public GameObject child;

	public event Action OnResourceLoaded;

	private bool loading;

	void OnEnable()
	{
		if (child != null)
		{
			if (OnResourceLoaded != null)
				OnResourceLoaded();
		}
		else if (!loading)
		{
			StartCoroutine(Load());
		}
	}

	IEnumerator Load()
	{
		loading = true;
		ResourceRequest request = Resources.LoadAsync(resourceName);
		yield return request;

		child = (GameObject)Instantiate(request.asset, transform.position, transform.rotation);
		child.transform.parent = transform;
		loading = false;

		if (OnResourceLoaded != null)
			OnResourceLoaded();
	}
}
