/*
 * Base for achievement options: by default its hooks do nothing, give no description and pass
 * Verify, while Activate forwards to the owning achievement.
 */
using UnityEngine;
using System.Xml.Serialization;

public class AchieveOption
{
	protected Achievement achieve;

	/// <summary>
	/// Protected, so an option exists only as a subclass bound to one achievement.
	/// </summary>
	protected AchieveOption(Achievement achieve)
	{
		this.achieve = achieve;
	}

	public virtual string GetDesc()
	{
		return null;
	}

	public virtual void SetBar(UIFilledSprite bar, UILabel count, bool rewardClaimed) {}

	public virtual void Start() {}

	public virtual void OnDestroy() {}

	public virtual bool Verify()
	{
		return true;
	}

	public void Activate()
	{
		achieve.Activate();
	}
}
