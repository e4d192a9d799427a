using UnityEngine;

/// <summary>
/// The death fade: covers the view until the respawn calls FadeBack.
/// </summary>
public class FadeDie : Fade
{
	public static void DoFade(Color color, float fadeLength)
	{
		Create<FadeDie>(color, fadeLength, -1f, 0f, null);
	}
}
