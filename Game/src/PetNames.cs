/*
 * Keeps one display name per pet type in a static array. Each name is loaded from character
 * preferences under "<Type>_Name", with the translated "<Type>_Pet" as the default, and every name
 * is written back when the player renames the current pet.
 */
using System;
using UnityEngine;
using i18n = com.quavarex.i18n;

public class PetNames : MonoBehaviour {
	public enum Type
	{
		Dragon,
		Spider,
		Alien_Dog,
		Dog,
		Cat,
		Mech,
		Snowman,
		BabyAshkore,
		RainbowBasilisk,
		Mati,
		Onyx,
		Daithir,
		Vairmut,
		Xordaraxus,
		Eldriar,
		/// <summary>
		/// Marks the count of pet types; it has no name slot and is skipped when loading and
		/// saving.
		/// </summary>
		Length,
	}
	
	public static Type current;
	public static PetInventoryButton currentPetButton;
    /// <summary>
    /// Sized to hold one entry for each pet type before Length.
    /// </summary>
    private static string[] petNames = new string[15];
    public static int currentSpawnCount = 0;
	public UILabel petInputLabel;

    public const int MAX_SPAWN_COUNT = 5;

	public void Start(){
		LoadNames();
	}

	public static string GetPetName(Type pet){
		return petNames[(int)pet];
	}

	public void OnChangePetName(){
		// The rename goes to the static current type, which must be set before this runs.
		petNames[(int)current] = petInputLabel.text;

		SaveNames();
        Inventory.Instance.GameMode();
	}

	public void SaveNames(){
		Type newPet;

        foreach(System.Object o in System.Enum.GetValues(typeof(Type))){
			newPet = (Type)o;

            if (newPet != Type.Length)
            {
                CharPrefs.Current().SetString(newPet.ToString() + "_Name", petNames[(int)newPet]);
            }
		}

		currentPetButton.ReloadNames();
	}

	public void LoadNames(){
		Type newPet;
		String key;

		foreach(System.Object o in System.Enum.GetValues(typeof(Type))){
			newPet = (Type)o;

			if(newPet != Type.Length){
				key = newPet.ToString();

				petNames[(int)newPet] = CharPrefs.Current().GetString(key + "_Name", i18n.T.Mobs(key + "_Pet"));
			}
		}
	}
}
