/*
 * At Start, sends the PlayerPrefs string under Key, or DefaultValue, to the functionName method on
 * this object.
 */
using UnityEngine;
using com.quavarex.i18n;

public class LangLoader : MonoBehaviour {
    public string Key;
    public string DefaultValue;
    public string functionName;

    void Start()
    {
        var v = PlayerPrefs.GetString(Key, DefaultValue);
        gameObject.SendMessage(functionName, v,SendMessageOptions.DontRequireReceiver);
    }
}
