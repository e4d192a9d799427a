/*
 * Keeps an integer setting in PlayerPrefs under Key and shows it on an NGUI slider whose 0 to 1
 * position maps linearly onto min through platformMax. An optional label is formatted from
 * translated text. Start waits one second, picks the platform default and cap, loads the stored
 * value, sends it by name to the receiver, and points the slider at OnSliderChange. OnSliderChange
 * then saves and resends each new value.
 */
using System.Collections;
using UnityEngine;

public class IntPreference : MonoBehaviour {

    [System.Serializable]
    public class PlatformDefault {
        public RuntimePlatform platform;
        public int defaultValue;
        public int maxValue;
    }

    public UISlider slider;
    public UILabel label;
    public string sliderlabel;
    string translatedLabel;

    public int min;
    public int max;
    public int step = 1;

    public GameObject eventReceiver;
    public string functionName;

    public bool translate = true;

    public string Key;
    public int DefaultValue;

    int platformMax;

    public PlatformDefault[] defaults;

    void OnCultureChange() {
        if (translate && label != null) {
            translatedLabel = com.quavarex.i18n.T.UI(sliderlabel);
            if(string.IsNullOrEmpty(translatedLabel)) {
                Debug.LogWarning("No translation for " + sliderlabel);
            }
            
        }
        // Only null falls back to the raw text, so an empty translation stays empty.
        if (translatedLabel == null) {
            translatedLabel = sliderlabel;
        }

        int v = Get();

        if (label != null) {
            label.text = string.Format(translatedLabel, v);
        }
    }

    public virtual IEnumerator Start() {

        yield return new WaitForSeconds(1);

        platformMax = max;

        int defValue = DefaultValue;

        // If several entries match the running platform, the last one wins.
        foreach(PlatformDefault pD in defaults) {
            if(pD.platform == Application.platform) {
                defValue = pD.defaultValue;
                platformMax = pD.maxValue;
                max = pD.maxValue;
            }
        }

        int v = PlayerPrefs.GetInt(Key, defValue);

        eventReceiver.SendMessage(functionName, v, SendMessageOptions.DontRequireReceiver);

        OnCultureChange();

        // For example, min 0, max 8 and step 2 give 5 slider stops.
        slider.numberOfSteps = (platformMax - min) / step + 1;

        slider.eventReceiver = gameObject;
        slider.functionName = "OnSliderChange";
        eventReceiver.SendMessage(functionName, v);
        Set(v);
    }
	
    public void OnSliderChange(float mStep) {
        // For example, min 2, platformMax 10 and a slider position of 0.5 give 6.
        int v = Mathf.RoundToInt(mStep * (platformMax - min) + min);
        PlayerPrefs.SetInt(Key, v);
        eventReceiver.SendMessage(functionName, v, SendMessageOptions.DontRequireReceiver);

        if (label != null) {
            label.text = string.Format(translatedLabel, v);
        }
	}

    public void Set(int v) {
        // platformMax must differ from min, or this divides by zero.
        float s = (float)(v - min) / (float)(platformMax - min);
        slider.sliderValue = s;
        if (label != null) {
            label.text = string.Format(translatedLabel, v);
        }
    }

    public int Get() {
        return Mathf.RoundToInt(slider.sliderValue * (platformMax - min) + min);
    }
}
