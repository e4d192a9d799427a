/*
 * Stores a popup list's selection in PlayerPrefs, restoring it on Start and saving and forwarding
 * each change to eventReceiver's method.
 */
using UnityEngine;

public class ChoicePreference : MonoBehaviour {
	public UIPopupList list;
	public GameObject eventReceiver;
	public string functionName;
	
	public string Key;
	public string DefaultValue;
	
	// Use this for initialization
	void Start () {
		string v = PlayerPrefs.GetString(Key, DefaultValue);
		list.eventReceiver = gameObject;
		list.functionName = "OnListChange";
		// This call uses the default SendMessage options, so Unity logs an error if no receiver
		// has the method.
		eventReceiver.SendMessage(functionName, v);
		Set(v);
	}

	public void OnListChange(string v) {
		PlayerPrefs.SetString(Key, v);
		eventReceiver.SendMessage(functionName, v, SendMessageOptions.DontRequireReceiver);
	}
	
	public void Set(string v) {
		list.selection = v;
	}
	
	public string Get() {
		return list.selection;
	}
}
