using UnityEngine;

/// <summary>
/// A number an A/B variant may set (a price, a chance, minutes), named element in the variant's
/// data. With testing disabled Value is defaultValue.
/// </summary>
public class NumberExperiment : MonoBehaviour
{
	public string element;
	public float defaultValue;

	public ABTestingVariant Variant
	{
		get { return GetComponent<ABTestingVariant>(); }
	}

	public float Value
	{
		get
		{
			ABTestingVariant variant = Variant;
			return variant != null ? variant.GetDataFloat(element, defaultValue) : defaultValue;
		}
	}

	public void Activate()
	{
	}

	public void Deactivate()
	{
	}
}
