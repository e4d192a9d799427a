/*
 * Sets the current language from a name, where "N" means the system language, and stores its code
 * under "Language". It then sends OnCultureChange to each active GameObject so each one can
 * refresh.
 */
using UnityEngine;
using com.quavarex.i18n;

public class LangSwitcher : MonoBehaviour {
    private void SetLanguage(string lang)
    {
        T.currentLanguage = lang == "N" ? T.GetSystemLanguage() : T.LanguageNameToCode(lang);
        PlayerPrefs.SetString("Language", T.currentLanguage.ToString());
        // Saved at once so the choice persists even if the app quits abnormally.
        PlayerPrefs.Save();
        RefreshObjects();
    }

    private void RefreshObjects()
    {
        var gameObjects = (GameObject[])FindObjectsOfType(typeof(GameObject));
        foreach (GameObject go in gameObjects)
            go.SendMessage("OnCultureChange", SendMessageOptions.DontRequireReceiver);
    }

}
