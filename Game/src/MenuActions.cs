using System;
using com.quavarex.i18n;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Main menu actions: the message dialog (errors, notices, yes/no questions) and entering the play
/// scene.
/// </summary>
public class MenuActions : MonoBehaviour
{
	public UIConfirm confirm;
	public WorldManager worldManager;
	public string playScene = "Play";

	public void ShowError(string text)
	{
		Show(T.UI("Error"), text, null, null, false);
	}

	/// <summary>
	/// A notice with one button; a later notice replaces it, so progress messages update in place.
	/// </summary>
	public void Confirm(string text, Action onOk)
	{
		Show(string.Empty, text, onOk, null, false);
	}

	public void Confirm(string text, Action yes, Action no)
	{
		Show(string.Empty, text, yes, no, true);
	}

	public void LoadPlayScene()
	{
		SceneManager.LoadScene(playScene);
	}

	/// <summary>
	/// Opens the named world for the character chosen next (LoadPlayScene): the play scene's terrain
	/// loads the world opened here (TerrainLoader.GlobalPersistence). A world needs a name.
	/// </summary>
	public void LoadWorld(string name)
	{
		if (string.IsNullOrWhiteSpace(name))
		{
			ShowError(T.UI("Please enter world name"));
			return;
		}
		TerrainLoader.GlobalPersistence = worldManager.Load(name);
	}

	void Show(string title, string text, Action yes, Action no, bool question)
	{
		confirm.gameObject.SetActive(true);
		confirm.title.text = title;
		confirm.label.text = text;
		confirm.yesButton.SetActive(question);
		confirm.noButton.SetActive(question);
		confirm.okButton.SetActive(!question);
		confirm.OnYes = delegate {
			confirm.gameObject.SetActive(false);
			if (yes != null) yes();
		};
		confirm.OnNo = delegate {
			confirm.gameObject.SetActive(false);
			if (no != null) no();
		};
	}
}
