/*
 * Shows localised lines from per-situation arrays in an AISpeakBubbleControl. Normal talk needs
 * canSpeak and no active priority, then blocks further talk for its cooldown. High-priority talk
 * always speaks and raises priority for its delay, which blocks normal talk meanwhile. Start
 * repeats random idle lines every 35 seconds.
 */
using UnityEngine;
using System.Collections;
using com.quavarex.i18n;

public class SpeakBubbleControl : MonoBehaviour
{
	public AISpeakBubbleControl speakBubble;
	public string[] randomSpeak;
	public string[] attackSpeak;
	public string[] scarySpeak;
	public string[] killSpeak;
	public string[] hungerSpeak;
	public string[] collectLoot;
	public string[] lvlUp;
	[System.NonSerialized]
	public bool priority;

	[System.NonSerialized]
	public bool canSpeak = true;

	public void AttackSpeak()
	{
		if(attackSpeak.Length > 0)
		{
			string text = attackSpeak[Random.Range(0, attackSpeak.Length)];

			// The arguments are the display time, the cooldown before the next normal line and the
			// typing speed.
			Talk(T.NPC_Speak(text), 2.5f, 5f, 30);
		}
	}
	public void ScarySpeak()
	{
		if(scarySpeak.Length > 0)
		{
			string text = scarySpeak[Random.Range(0, scarySpeak.Length)];
			
			Talk(T.NPC_Speak(text), 5f, 7f, 30);
		}
	}
	public void KillSpeak()
	{
		if(killSpeak.Length > 0)
		{
			string text = killSpeak[Random.Range(0, killSpeak.Length)];
			
			HighPriorityTalk(T.NPC_Speak(text), 2.5f, 5f, 30);
		}
	}

	public void CollectLootSpeak()
	{
		if(collectLoot.Length > 0)
		{
			string text = collectLoot[Random.Range(0, collectLoot.Length)];
			
			Talk(T.NPC_Speak(text), 2.5f, 5f, 30);
		}
	}

	public void HungerSpeak(int quality)
	{
		if(hungerSpeak.Length > 0)
		{
			// Chosen by the quality index rather than at random, so quality must fall inside the
			// array.
			string text = hungerSpeak[quality];
			
			Talk(T.NPC_Speak(text), 2.5f, 5f, 30);
		}
	}

	public void LvlUpSpeak()
	{
		if(lvlUp.Length > 0)
		{
			string text = lvlUp[Random.Range(0, lvlUp.Length)];
			
			HighPriorityTalk(T.NPC_Speak(text), 5f, 7f, 25);
		}
	}

	IEnumerator CanSpeak(float time)
	{
		canSpeak = false;
		yield return StartCoroutine(Helper.WaitForSecondsWithPause(time));
		canSpeak = true;
	}

	IEnumerator Priority(float time)
	{
		priority = true;
		yield return StartCoroutine(Helper.WaitForSecondsWithPause(time));
		priority = false;
	}

	public void Talk(string text, float textTime, float nextDelay, int typeSpeed)
	{
		if(speakBubble != null && canSpeak && priority == false)
		{
			speakBubble.Speak(text, textTime, typeSpeed);
			
			// The cooldown coroutine clears canSpeak at once and restores it after nextDelay,
			// counting only unpaused time.
			StartCoroutine(CanSpeak(nextDelay));
		}
	}

	public void HighPriorityTalk(string text, float textTime, float nextDelay, int typeSpeed)
	{
		if(speakBubble != null)
		{

			// Each call starts its own timer, and the first timer to finish clears priority even
			// if a later call is still running.
			StartCoroutine(Priority(nextDelay));
			speakBubble.PrioritySpeak(text, textTime, typeSpeed);
		}
	}

	IEnumerator Start()
	{
		// An empty array ends this coroutine at once. The 35-second wait outlasts the 20-second
		// cooldown, so idle lines are blocked only by other talk.
		while(randomSpeak.Length > 0)
		{
			string rnd_text = randomSpeak[Random.Range(0, randomSpeak.Length)];

			Talk(T.NPC_Speak(rnd_text), 15f, 20f, 30);

			yield return StartCoroutine(Helper.WaitForSecondsWithPause(35f));
		}
	}
}
