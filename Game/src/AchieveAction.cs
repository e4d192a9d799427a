/*
 * Defines a base for achievement actions and a notify action that shows its XML text through
 * T.Achievements as a white notification.
 */
using UnityEngine;
using com.quavarex.i18n;

public abstract class AchieveAction
{
	public abstract void Activate();

	public virtual void OnDestroy() {}
}

public class AchieveNotify : AchieveAction
{
	protected string text;

	public AchieveNotify(AchieveXml.Notify notifyXml)
	{
		text = notifyXml.text;
	}

	public override void Activate()
	{
		Notify.Notification(T.Achievements(text), Color.white, 2);
	}
}
