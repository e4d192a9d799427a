using UnityEngine;

/// <summary>
/// Base of a component run by an A/B variant on the same object. It activates when enabled; with
/// testing disabled the variant does not initialise and the experiment uses its defaults.
/// </summary>
public class ABTestingExperiment : MonoBehaviour
{
	protected bool _didInit;
	protected ABTestingVariant _variant;

	void Awake()
	{
		_variant = GetComponent<ABTestingVariant>();
	}

	void OnEnable()
	{
		Activate();
	}

	void OnDisable()
	{
		Deactivate();
	}

	public virtual void Activate()
	{
	}

	public virtual void Deactivate()
	{
	}
}
