using System;

/// <summary>
/// An effect that runs over time on a HealthBase. Subclasses set _isActive while running, stop when
/// _stopEffect is raised, and call ActivateComplete when they end.
/// </summary>
public class InvEffectTimed
{
	public InvEffect effect;

	protected bool _stopEffect;
	protected bool _isActive;

	public event Action<InvEffectTimed> OnComplete;

	public InvEffectTimed(InvEffect effect)
	{
		this.effect = effect;
	}

	public float duration { get { return effect.duration; } }

	protected void ActivateComplete(InvEffectTimed timed)
	{
		if (OnComplete != null)
		{
			OnComplete(timed);
		}
	}

	/// <summary>
	/// Asks a running effect to stop; it notices at its next step.
	/// </summary>
	public void Deactivate()
	{
		_stopEffect = true;
	}
}
