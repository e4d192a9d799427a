using UnityEngine;

/// <summary>
/// On the loading bar prefab: the slider and the percent label LevelLoadFade fills.
/// </summary>
public class LoadWithProgress : MonoBehaviour
{
	public UISlider slider;
	public UILabel lable;
}
