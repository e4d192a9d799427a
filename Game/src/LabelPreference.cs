/*
 * Keeps an input field's text in PlayerPrefs under the key in playerPrefsField. Start and OnEnable
 * load the stored string after Init, and OnDisable and OnApplicationQuit write the current text
 * back. A null or empty key turns off both loading and saving.
 */
using UnityEngine;


[AddComponentMenu("NGUI/UI/Input (Saved)")]
public class LabelPreference : KeyboardInput
{
    /// <summary>
    /// Saved value's key.
    /// </summary>

    public string playerPrefsField;

    void Start() 
    { 
        Init();

        if (!string.IsNullOrEmpty(playerPrefsField)) 
        {
            // HasKey leaves the text as it is when nothing has been saved under this key yet.
            if (PlayerPrefs.HasKey(playerPrefsField)) 
                text = PlayerPrefs.GetString(playerPrefsField);
        }
    }

    void OnEnable() 
    {
        Init();

        if (!string.IsNullOrEmpty(playerPrefsField))
        {
            if (PlayerPrefs.HasKey(playerPrefsField))
                text = PlayerPrefs.GetString(playerPrefsField);
        }
    }

    void OnApplicationQuit()
    {
        if (!string.IsNullOrEmpty(playerPrefsField))
        {
            PlayerPrefs.SetString(playerPrefsField, text);
        }
    }

    void OnDisable()
    {
        if (!string.IsNullOrEmpty(playerPrefsField))
        {
            PlayerPrefs.SetString(playerPrefsField, text);
        }
    }
}
