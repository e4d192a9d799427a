/*
 * Binds a checkbox to a PlayerPrefs boolean stored as 1 or 0, with per-platform defaults, and
 * forwards each value by SendMessage to eventReceiver's named method.
 */
using UnityEngine;
using System.Collections;

public class BoolPreference : MonoBehaviour {
	public UICheckbox checkbox;
	public GameObject eventReceiver;
	public string functionName;
	
	public string Key;
	public bool DefaultValue;

	[System.Serializable]
	public class PlatformDefault {
		public RuntimePlatform platform;
		public bool defaultValue;
	}

	public PlatformDefault[] defaults;
	
	IEnumerator Start () {
		bool defValue = DefaultValue;
		// Without a break, the last entry matching this platform wins.
		foreach(var platformDefault in defaults) {
			if(Application.platform == platformDefault.platform) {
				defValue = platformDefault.defaultValue;
			}
		}

		// Waits a second before reading the saved value, then routes checkbox changes here and
		// reports the value before showing it.
		yield return new WaitForSeconds(1f);
		bool v = PlayerPrefs.GetInt(Key, defValue ? 1 : 0) != 0;
		checkbox.eventReceiver = gameObject;
		checkbox.functionName = "OnCheckboxChange";
		eventReceiver.SendMessage(functionName, v, SendMessageOptions.DontRequireReceiver);
		Set (v);
	}
	
	public void OnCheckboxChange(bool v) {
		PlayerPrefs.SetInt(Key, v ? 1 : 0);
		eventReceiver.SendMessage(functionName, v, SendMessageOptions.DontRequireReceiver);
	}
	
	public void Set(bool v) {
		checkbox.isChecked = v;
	}

	public bool Get() {
		return checkbox.isChecked;
	}
}
