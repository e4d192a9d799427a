/*
 * Keeps this object and its children active only while stat's value is below maxValue, rechecked
 * on each change.
 */
using UnityEngine;

public class IfNotFull : MonoBehaviour
{
	public CharacterAttributeScaled stat;

	void Start()
	{
		stat.OnValueChanged += OnChanged;
	}

	void OnDestroy()
	{
		stat.OnValueChanged -= OnChanged;
	}

	private void OnChanged( float adj )
	{
		gameObject.SetActiveRecursively( stat.value < stat.maxValue );
	}

}
