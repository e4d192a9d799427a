/*
 * Sets the sibling label's color to angryNameColor when ChangeNameColor runs.
 */
using UnityEngine;

public class NameColor : MonoBehaviour
{
	UILabel name;

	public Color angryNameColor;

	void Start ()
	{
		name = GetComponent<UILabel> ();
	}

	void ChangeNameColor ()
	{
		name.color = angryNameColor;
	}
}
