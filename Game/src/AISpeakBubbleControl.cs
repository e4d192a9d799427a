/*
 * Spawns a speech bubble prefab as a child of this object, offset upward, and hands it the text,
 * lifetime and typing speed.
 */
using UnityEngine;

public class AISpeakBubbleControl : MonoBehaviour 
{
	/// <summary>
	/// Holds only the most recently spawned bubble, which PrioritySpeak destroys before speaking.
	/// </summary>
	GameObject go;
	public GameObject speakBubble;
	public float speakBubbleOffset;

	public void Speak(string text, float time, int typeSpeed)
	{
		// A missing prefab or empty text spawns nothing.
		if(speakBubble != null && !string.IsNullOrEmpty(text))
		{
			{
				go = Instantiate(speakBubble, this.transform.position, this.transform.rotation) as GameObject;
				go.transform.parent = this.gameObject.transform;
				go.transform.localPosition = new Vector3(0.0f,speakBubbleOffset,0.0f);
				go.transform.localScale = Vector3.one;

				AISpeakBubble b = go.GetComponent<AISpeakBubble>();
				b.OnSpeak(text, time, typeSpeed);
			}
		}
	}

	public void PrioritySpeak(string text, float time, int typeSpeed)
	{
		Destroy(go);
		Speak(text, time, typeSpeed);
	}
}
