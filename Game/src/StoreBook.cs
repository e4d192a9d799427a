/*
 * Fills this object with store entries for one creative category: LoadItems clears the children,
 * picks the inspector list for the category and instantiates template once per entry, passing
 * count per click, diamond price and item by SendMessage. After the frame ends, a Reposition
 * message lets components on this object lay out the new entries.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StoreBook : MonoBehaviour
{

	[System.Serializable]
	public class CategoryItems
	{
		public CategoryItems (){
		}
		public CategoryItems (InvGameItem _item){
			item = _item;
		}
		public InvGameItem item;
		/// <summary>
		/// Sent as SetCountByClick and SetDiamondPrice when the entry is built.
		/// </summary>
		public int countByClick = 1;
		public int diamonds = 1;
	}

	public List<StoreBook.CategoryItems> soldBlocks;
	public List<StoreBook.CategoryItems> soldItems;
	public List<StoreBook.CategoryItems> soldWeapons;
	public List<StoreBook.CategoryItems> soldTools;
	public List<StoreBook.CategoryItems> soldArmor;
	public List<StoreBook.CategoryItems> soldAnimals;
	public List<StoreBook.CategoryItems> soldPlants;
	public List<StoreBook.CategoryItems> soldVehicles;

	public GameObject template;
	public List<StoreBook.CategoryItems> GetItems (InvBaseItem.CreativeCategory category){
		switch(category){
		case InvBaseItem.CreativeCategory.Blocks:
			return soldBlocks;
		case InvBaseItem.CreativeCategory.Items:
			return soldItems;
		case InvBaseItem.CreativeCategory.Weapons:
			return soldWeapons;
		case InvBaseItem.CreativeCategory.Tools:
			return soldTools;
		case InvBaseItem.CreativeCategory.Armor:
			return soldArmor;
		case InvBaseItem.CreativeCategory.Animals:
			return soldAnimals;
		case InvBaseItem.CreativeCategory.Plants:
			return soldPlants;
		case InvBaseItem.CreativeCategory.Vehicles:
			return soldVehicles;
		}

		// Categories without a case give null.
		return null;
	}

	public void ClearList ()
	{
		Helper.DestroyChildren(this.gameObject, false);
	}

	public void LoadItems (string category){

		Debug.Log("Loading store list");
		ClearList();

		// The category string must match an enum member name.
		List<StoreBook.CategoryItems> list = GetItems(Helper.ParseEnum<InvBaseItem.CreativeCategory>(category));
		foreach(StoreBook.CategoryItems item in list){
			GameObject obj = (GameObject)Instantiate(this.template);
			obj.transform.parent = this.transform;			
			// Each entry is scaled to 1.6 under this parent.
			obj.transform.localScale = new Vector3(1.6f, 1.6f, 1.6f);
			obj.SendMessage("SetCountByClick", item.countByClick);
			obj.SendMessage("SetDiamondPrice", item.diamonds);
			obj.SendMessage("ShowItem", item.item);

		}
		this.StartCoroutine("Reposition");
	}
	IEnumerator Reposition(){
		yield return new WaitForEndOfFrame();
		this.SendMessage("Reposition");
		// Also stops every other coroutine this component started.
		this.StopAllCoroutines();
	}
}
