using UnityEngine;

/// <summary>
/// Stands for another object: GetComponent on this component looks on reference instead.
/// </summary>
public class ReferenceObject : MonoBehaviour
{
	public GameObject reference;

	public new T GetComponent<T>()
	{
		return reference.GetComponent<T>();
	}
}
