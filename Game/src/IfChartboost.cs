/*
 * Removes just this component on wake, leaving the game object.
 */
using UnityEngine;

public class IfChartboost :MonoBehaviour
{
	void Awake()
	{
		Destroy(this);
	}
}
