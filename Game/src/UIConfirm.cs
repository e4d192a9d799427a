/*
 * Holds a confirmation dialog's widgets and forwards yes and no clicks to whichever callbacks are
 * assigned.
 */
using UnityEngine;

public class UIConfirm : MonoBehaviour {
	public System.Action OnYes;
	public System.Action OnNo;
	public UILabel label;
	public GameObject yesButton;
	public GameObject noButton;
	public GameObject okButton;
	public UILabel title;

	void OnClickYes()
	{
		if(OnYes!=null) OnYes();
	}

	void OnClickNo()
	{
		if(OnNo != null) OnNo();
	}

}
