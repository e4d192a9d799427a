/*
 * Persists a checkbox's state in PlayerPrefs as 1 or 0 on each change and restores it on enable,
 * falling back to defaultValue when the key is missing.
 */
using UnityEngine;

[RequireComponent(typeof(UICheckbox))]
public class UICheckboxSave : MonoBehaviour
{
	UICheckbox checkbox;
	public string key;
	public bool defaultValue;
	// Use this for initialization
	void Start () {
		checkbox = GetComponent<UICheckbox>();
		if (checkbox != null)
		{
			checkbox.onStateChange += this.OnActivateDelegate;
		}
	}

	private void OnActivateDelegate(bool isActive)
	{
		PlayerPrefs.SetInt(key, isActive ? 1 : 0);
        PlayerPrefs.Save();
	}

	void OnEnable()
	{
		// OnEnable runs before Start, so the checkbox is fetched here too.
		checkbox = checkbox??GetComponent<UICheckbox> ();
		checkbox.isChecked = PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) != 0;
	}
}
