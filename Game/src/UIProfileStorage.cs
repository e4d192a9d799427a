/*
 * Builds the profile chooser: one ProfileDisplay slot per stored character plus a trailing
 * new-profile slot, linked into an up/down key-navigation chain. Refresh runs on every enable and
 * after a deletion, and SetFocus then selects the first slot. Choosing a profile loads it, records
 * it as the default character and opens the play scene; deleting goes through a confirmation
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.quavarex.i18n;

[AddComponentMenu("NGUI/Examples/UI Profile Storage")]
public class UIProfileStorage : MonoBehaviour
{
	public List<GameObject> slots = new List<GameObject>();
	public ProfileDisplay template;
	public ProfileDisplay newProfileTemplate;
	public UILabel newProfileNameInput;
	public UILabel errorLabel;
	public GameObject newProfile;
	public MenuActions menuActions;

	public UIAutoButtonKey defaultKey;

	public void ClearList()
	{
		Helper.DestroyChildren(gameObject,false);
		slots.Clear();
	}
	
	void OnEnable()
	{
		Refresh();
		SetFocus();
	}

	public void SetFocus()
	{
		Debug.Log("Setting focus to first profile");
		if(!NGUITools.GetActive(gameObject)) return;

		if(slots.Count>0)
		{
			// Slot 0 is the first character, or the new-profile button when no characters exist.
			UIAutoButtonKey btn = slots[0].GetComponentInChildren<UIAutoButtonKey>();
			UIAutoButtonKey.currentDefault = btn;
			btn.Select();
		}
	}

    public void Refresh()
	{
		ClearList();
		string[] profiles = CharPrefs.GetCharacters().ToArray();
		Debug.Log("The characters are "+profiles.Count());

		if (template != null)
		{
			Transform myTrans = transform;
			for (int i=0; i<profiles.Count();i++)
			{
				//Create a profile slot and set the label
				ProfileDisplay display = Instantiate(template);
				display.OnClick += OnClickProfile;
				display.OnDelete += OnClickDelete;
				display.SetLabel(profiles[i]);
				GameObject profile = display.gameObject;
				slots.Add (profile);
				Transform t = profile.transform;
				t.parent = myTrans;
				t.localPosition = Vector3.zero;
				t.localRotation = Quaternion.identity;
				t.localScale = Vector3.one;
			}
			
			// Create the "new" profile button
			ProfileDisplay wnb = Instantiate(newProfileTemplate);
            wnb.OnClick += OnNewProfile;
			GameObject nb = wnb.gameObject;
			slots.Add(nb);
			Transform nb_t = nb.transform;
			nb_t.parent = myTrans;
			nb_t.localPosition = Vector3.zero;
			nb_t.localRotation = Quaternion.identity;
			nb_t.localScale = Vector3.one;
		}
		
		// Each slot's up key goes to the previous slot and its down key to the next, and left
		// always goes to defaultKey; the keys are read through each slot's ReferenceObject
		// component.
		for (var i = 0; i < slots.Count; i++)
		{
			UIAutoButtonKey current = slots[i].GetComponent<ReferenceObject>().GetComponent<UIAutoButtonKey>();
			if(i>0)
			{
				current.upTarget = slots[i-1].GetComponent<ReferenceObject>().GetComponent<UIAutoButtonKey>();
			}

			if(i < slots.Count-1)
			{
				current.downTarget = slots[i+1].GetComponent<ReferenceObject>().GetComponent<UIAutoButtonKey>();
			}
			current.leftTarget = defaultKey;
			
		}
		// The chain is closed at both ends: the first slot's up stays on itself, and the last slot
		// and defaultKey point at each other. E.g. with slots A, B, New, New's down goes to
		// defaultKey and defaultKey's up returns to New.
		UIAutoButtonKey first = slots.First().GetComponent<ReferenceObject>().GetComponent<UIAutoButtonKey>();
		first.upTarget = first;


		UIAutoButtonKey last = slots.Last().GetComponent<ReferenceObject>().GetComponent<UIAutoButtonKey>();
		last.downTarget = defaultKey;
		defaultKey.upTarget = last;


		// SendMessage calls Reposition on this GameObject's components, so the layout arranges the
		// new slots.
		SendMessage("Reposition");
	}

	void OnClickProfile (string profile)
	{
		Debug.Log ("Clicked on profile " + profile);
		CharPrefs.Load (profile);
		PlayerPrefs.SetString ("DefaultCharacter",profile);
		Debug.Log ("Saved default profile with name: " + PlayerPrefs.GetString ("DefaultCharacter"));
		menuActions.LoadPlayScene ();
	}
	
	void OnClickDelete (string profile)
	{
		Debug.Log ("Clicked delete on profile " + profile);
		// The name is wrapped in color markup so it shows red in the label.
		string text = string.Format(T.UI("Are you sure you wish to delete character [FF0000]{0}[-]?"), profile);
        // Passed to menuActions.Confirm with an empty second delegate; when invoked it deletes the
        // character, rebuilds the list and clears DefaultCharacter if it named that character.
        System.Action action = () =>
        {
            CharPrefs.DeleteCharacter(profile);
            Refresh();
            string defaultCharStore = PlayerPrefs.GetString("DefaultCharacter");
            if (defaultCharStore == profile)
            {
                Debug.Log("Deleted default profile with name: " + PlayerPrefs.GetString("DefaultCharacter"));
                PlayerPrefs.DeleteKey("DefaultCharacter");
            }
        };
		menuActions.Confirm (text, action, delegate {
		});
	}

	void OnNewProfile (string str)
	{
		Debug.Log ("Clicked new profile");
		errorLabel.text = string.Empty;
		// Broadcasts OnClick to this object's own components through SendMessage.
		SendMessage ("OnClick");
	}

	void OnCreateProfile ()
	{
		try {
			CharPrefs.Create (newProfileNameInput.text);
			menuActions.LoadPlayScene ();
		} catch (Exception ex) {
			Debug.LogError (ex);
			errorLabel.text = ex.Message;
		}
	}
}
