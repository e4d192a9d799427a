/*
 * Removes its game object on wake when premium is enabled.
 */
using UnityEngine;

public class IFLite : MonoBehaviour
{

	void Awake()
	{
		if (IfPremium.Enabled())
			Destroy(gameObject);
	}
}
