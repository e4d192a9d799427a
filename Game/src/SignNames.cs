/*
 * Keeps the texts of placed signs in a static list keyed by block position, persisted under "Sign"
 * in the world's persistence. Load waits for a world and replaces the list with the stored one.
 * OnChangeSignText swaps the entry at the current position for the label's text, updates the sign,
 * saves and returns to game mode.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Blocksters.MathLib;

public class SignNames : MonoBehaviour {

    [System.Serializable]
    public class SignData {
        public Vector3i position;
        public string text = "...";
    }

    /// <summary>
    /// Static, so every SignNames instance shares one list.
    /// </summary>
    public static List<SignData> signs = new List<SignData>();

    public UILabel signInputLabel;
    public Sign currentSign;
    public Vector3i currentSignPosition;
    public SignData signData;

    public void OnReloadWorld() {
        StartCoroutine(Reload());
    }

    public IEnumerator Reload() {
		yield return new WaitForEndOfFrame();
		StartCoroutine (Load());
	}

	void Start() {
		StartCoroutine (Load ());
	}

    public void OnChangeSignText() {
        // Removing first keeps at most one entry per position. RemoveSign also saves, so an edit
        // saves twice.
        RemoveSign(currentSignPosition);
        SignData changedSign = new SignData();
        changedSign.position = currentSignPosition;
        changedSign.text = signInputLabel.text;
        signs.Add(changedSign);
        currentSign.ChangeText(signInputLabel.text);
        Save();
        Inventory.Instance.GameMode();
    }

    public static void RemoveSign(Vector3i location) {
        if(signs != null && signs.Count > 0) {
            foreach(SignData signData in signs) {
                if(signData.position == location) {
                    signs.Remove(signData);
                    // Breaking right after Remove stops the foreach from continuing over a list it
                    // has just changed, which would throw.
                    break;
                }
            }
        }
        Save();
    }

    public static void Save() {
        TerrainLoader.instance.world.persistence.SetData("Sign", signs);
    }

    public IEnumerator Load() {
        while(TerrainLoader.instance.world == null)
            yield return new WaitForEndOfFrame();

        try {
            object persistedSigns = TerrainLoader.instance.world.persistence.GetData("Sign");

            // When the stored object isn't a List<SignData>, `as` yields null and the list becomes
            // null; RemoveSign tolerates that.
            List<SignNames.SignData> importSigns = persistedSigns != null ? persistedSigns as List<SignData> : new List<SignData>();

            // Replaces rather than merges, so a reload drops in-memory signs that were never
            // saved.
            signs = importSigns;
        } catch (System.Exception e) {
            Debug.LogWarning(e.ToString());
        }
	}
}
