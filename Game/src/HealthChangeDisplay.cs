/*
 * Shows floating numbers whenever a scaled character stat changes. After waiting one frame end and
 * then one second, it subscribes to the stat's change event, but only outside Fantasy mode. Each
 * change then spawns a heal or hit label at hitLablePos.
 */
using UnityEngine;
using chunk = Blocksters.Terrain.chunk;
using System.Collections;

public class HealthChangeDisplay : MonoBehaviour {
	public CharacterAttributeScaled stat;
	public GameObject	hitLable;
	public GameObject	healLable;
	public Transform	hitLablePos;
	public Color		hitColor = Color.red;
	public Color		healColor = Color.green;
	
	private IEnumerator Start () {
		yield return new WaitForEndOfFrame();

		yield return new WaitForSeconds(1.0f);

		if(TerrainLoader.Mode != chunk.WorldMode.Fantasy) {
			stat.OnValueChanged += OnChanged;
		}
	}
	
	/// <summary>
	/// Skipped when the change is zero or the anchor is inactive. Heals show "+x.x" with one
	/// decimal, and hits show the value rounded to a whole number.
	/// </summary>
	private void OnChanged (float adj) {
		if (adj != 0 && hitLablePos.gameObject.activeInHierarchy)  {
			if (adj > 0) {
				GameObject lable = Instantiate(healLable, hitLablePos.position, hitLablePos.rotation) as GameObject;
				lable.transform.parent = hitLablePos;
				lable.SendMessage ("SetLable", "+" + adj.ToString("F1"), SendMessageOptions.DontRequireReceiver); //Adds the adjustment value to the floating text lable
				lable.SendMessage("SetColor", healColor, SendMessageOptions.DontRequireReceiver);
			} else if (adj < 0){
				GameObject lable = Instantiate(hitLable, hitLablePos.position, hitLablePos.rotation) as GameObject;
				lable.transform.parent = hitLablePos;
				lable.SendMessage ("SetLable", adj.ToString("F0"), SendMessageOptions.DontRequireReceiver); //Adds the adjustment value to the floating text lable
				lable.SendMessage("SetColor", hitColor, SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}
