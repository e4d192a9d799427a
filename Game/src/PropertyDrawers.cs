using UnityEngine;

// A simple class that holds the min max variables.
[System.Serializable]
public class MinMaxRange
{
	public float rangeStart;
	public float rangeEnd;

	/// <summary>
	/// Returns a float between the two ends; the ends may be in either order.
	/// </summary>
	public float GetRandomValue()
	{
		return Random.Range(rangeStart, rangeEnd);
	}
}

// A simple way to set a min and max range for a pair of floats
public class MinMaxRangeAttribute : PropertyAttribute
{
    public float minLimit;
    public float maxLimit;

    public MinMaxRangeAttribute(float minLimit, float maxLimit)
    {
        this.minLimit = minLimit;
        this.maxLimit = maxLimit;
    }

}

// Holds the limits of a min max slider.
public class MinMaxSliderAttribute : PropertyAttribute
{
	public readonly float min;
	public readonly float max;

	public MinMaxSliderAttribute(float min, float max)
	{
		this.min = min;
		this.max = max;
	}
}
