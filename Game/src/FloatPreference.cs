using System.Collections;
using UnityEngine;

/// <summary>
/// A slider between min and max whose value is saved in PlayerPrefs under Key and sent to
/// eventReceiver as functionName; the float sibling of IntPreference.
/// </summary>
public class FloatPreference : MonoBehaviour {

    public UISlider slider;
    public UILabel label;
    public string sliderlabel;

    public float min;
    public float max = 1f;
    public int steps;

    public GameObject eventReceiver;
    public string functionName;

    public string Key;
    public float DefaultValue;

    /// <summary>
    /// Waits a second for receivers to be ready before loading the saved value, as IntPreference does.
    /// </summary>
    public IEnumerator Start() {
        yield return new WaitForSeconds(1);

        float v = PlayerPrefs.GetFloat(Key, DefaultValue);
        eventReceiver.SendMessage(functionName, v, SendMessageOptions.DontRequireReceiver);

        slider.numberOfSteps = steps;
        slider.eventReceiver = gameObject;
        slider.functionName = "OnSliderChange";
        Set(v);
    }

    public void OnSliderChange(float mStep) {
        float v = mStep * (max - min) + min;
        PlayerPrefs.SetFloat(Key, v);
        eventReceiver.SendMessage(functionName, v, SendMessageOptions.DontRequireReceiver);
        ShowValue(v);
    }

    public void Set(float v) {
        slider.sliderValue = (v - min) / (max - min);
        ShowValue(v);
    }

    public float Get() {
        return slider.sliderValue * (max - min) + min;
    }

    void ShowValue(float v) {
        if (label != null && !string.IsNullOrEmpty(sliderlabel)) {
            label.text = string.Format(com.quavarex.i18n.T.UI(sliderlabel), v.ToString("0.##"));
        }
    }
}
