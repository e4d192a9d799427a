/*
 * Holds a storage slot, an SKU string and price label and icon references; its handlers do
 * nothing.
 */
using UnityEngine;
using com.quavarex.i18n;

public class UnlockSlot : MonoBehaviour
{
	public UIStorageSlot uiSlot;
	
	public string sku;

	public UILabel priceLabel;

	public UISprite priceIcon;

	private void OnEnable()
	{
	}
	
	private void OnDisable()
	{
	}

	public void OnClicked(UIItemSlot uislot)
	{
	}


}
