/*
 * Logs each lifecycle step as a warning linked to its game object, so the order of calls shows in
 * the console.
 */
using UnityEngine;

public class DebugGameObject : MonoBehaviour
{
	void Awake()
	{
		Debug.LogWarning("Awake", gameObject);
	}

	void OnEnable()
	{
		Debug.LogWarning("OnEnable", gameObject);
	}

	void Start()
	{
		Debug.LogWarning("Start", gameObject);
	}

	void OnDisable()
	{
		Debug.LogWarning("OnDisable", gameObject);
	}
}
