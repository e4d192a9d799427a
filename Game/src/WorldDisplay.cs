/*
 * A world chooser row: ShowWorld stores a world description, shows its name in white, and styles
 * the type icon and background by world mode. Its click and delete handlers raise OnClick and
 * OnDelete with the stored description, and UIWorldStorage subscribes to both.
 */
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using com.quavarex;
using UnityEngine;

public class WorldDisplay : MonoBehaviour
{
	public delegate void OnClickDelegate (WorldManager.WorldDescription desc);

	public event OnClickDelegate OnClick;
	public event OnClickDelegate OnDelete;

	private WorldMode mode;
    public UILabel label;
    public UISlicedSprite typeSprite;
    public UISlicedSprite backgroundSprite;
	WorldManager.WorldDescription desc;

	void SetTypeIcon ()
	{
		// Each mode picks a sprite, a scale and a background color, and survival and questing
		// share red; a mode without a case leaves the previous sprite and color in place.
		switch (mode) {
		case WorldMode.CREATIVE:
            typeSprite.spriteName = "Creative";
			typeSprite.gameObject.transform.localScale = new Vector3 (1, 0.9f, 1);
                backgroundSprite.color = Color.green;
                break;
		case WorldMode.HARDCORE:
            typeSprite.spriteName = "SkullDie";
			typeSprite.gameObject.transform.localScale = new Vector3 (0.9f, 1, 1);
                backgroundSprite.color = Color.black;
                break;
		case WorldMode.SURVIVAL:
            typeSprite.spriteName = "ScrollColor";
			typeSprite.gameObject.transform.localScale = new Vector3 (.8f, 1, 1);
                backgroundSprite.color = Color.red;
                break;
		case WorldMode.QUESTING:
            typeSprite.spriteName = "RecipeBook";
			typeSprite.gameObject.transform.localScale = new Vector3 (1, 1, 1);
                backgroundSprite.color = Color.red;
                break;
		}
	}
	
	public void ShowWorld (WorldManager.WorldDescription desc)
	{
		this.desc = desc;
		mode = this.desc.mode;
		label.text = desc.name;
        label.color = Color.white;
        SetTypeIcon ();
	}

	public void OnWorldClick ()
	{
		// With no subscriber the click does nothing.
		if (OnClick != null) {
			OnClick (desc);
		}
	}

	public void OnWorldDeleteClick ()
	{
		if (OnDelete != null)
			OnDelete (desc);
	}
}
