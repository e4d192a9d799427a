using UnityEngine;

/// <summary>
/// One variant of an A/B experiment. With testing disabled it never initialises, its data
/// answers the given defaults and goals are only logged.
/// </summary>
public class ABTestingVariant : MonoBehaviour
{
	public string variantName;

	public bool DidInit
	{
		get { return false; }
	}

	public void Activate()
	{
	}

	public void TrackGoal(string goal)
	{
		TrackGoal(goal, 1);
	}

	public void TrackGoal(string goal, int value)
	{
		Debug.Log("AB TESTING: " + variantName + " goal " + goal + " = " + value);
	}

	public string GetDataString(string key, string defaultValue)
	{
		return defaultValue;
	}

	public float GetDataFloat(string key, float defaultValue)
	{
		return defaultValue;
	}
}
