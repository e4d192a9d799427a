/*
 * Builds a grid of radio checkboxes, one per CreativeCategory except Hide, under this object. The
 * first is checked, selected and loads its store list at once; choosing another calls OnRadio,
 * which reloads storeBook for that category.
 */
using UnityEngine;

public class StoreBookList : MonoBehaviour
{
	public StoreBook storeBook;

	public int padding = 30;
	public int cpacing = 30;

	public int colums = 1;
	public GameObject prefab;
	public string value;
	public GameObject eventReceiver;
	public string functionName;
		
	private int checkedItem = 0;
	GameObject first;
	public void ClearChildren(){
		Transform t = transform;

		for(int i=0;i<t.childCount;i++){
			Destroy(t.GetChild(i).gameObject);
		}
	}

	void Start () {
		Init();
	}

	void Init () {
		ClearChildren();
		int y = 0;
		int x = 0;
		int colNumber = 1;
		foreach(object tag in System.Enum.GetValues(typeof(InvBaseItem.CreativeCategory))){
			if(tag.ToString() != "Hide"){
				GameObject childItem = (GameObject)Instantiate(prefab);
				childItem.transform.parent = this.transform;
				childItem.transform.localPosition = new Vector3(x,-y,0);
				childItem.transform.localScale = new Vector3(1,1,1);
				childItem.transform.localRotation  = Quaternion.identity;
				// Example with colums 2: the first button sits at (0,0) and moves x to cpacing;
				// the second sits at (cpacing,0) and wraps, so the third starts a row padding
				// lower.
				if(colums > colNumber)
					x += cpacing;
				else if(colums == colNumber){
					x = 0;
					y += padding;
					// Reset to 0 because colNumber++ below brings it back to 1.
					colNumber = 0;
				}

				UILabel label = childItem.GetComponentInChildren<UILabel>();
				label.text = tag.ToString();

				UICheckbox box = childItem.GetComponentInChildren<UICheckbox>();
				box.radioButtonRoot = this.transform;
			
				if(checkedItem == 0){
					box.startsChecked = true;
					UIAutoButtonKey key = childItem.GetComponent<UIAutoButtonKey>();
					key.defaultSelected = true;
					first = childItem;
					storeBook.LoadItems(tag.ToString());
				}

				UIRadioEvent radio = childItem.GetComponentInChildren<UIRadioEvent>();
				radio.eventReceiver = this.gameObject;
				radio.functionName = "OnRadio";
				radio.value = tag.ToString();

				colNumber++;
				checkedItem++;

			}
		}

		UICamera.selectedObject = first;
	}

	void OnEnable () {
		// Restores the UICamera selection to the first button.
		if(first != null)
			UICamera.selectedObject = first;
	}

	private void OnRadio(string value){
		storeBook.LoadItems(value);
	}
}
