/*
 * Refills a UITable with one QuestEntry per active quest each time the object is enabled, using a
 * coroutine that destroys old entries, builds and positions new ones, repositions the table, then
 * waits for the end of the frame before activating every child.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("NGUI/Examples/UI Item Storage")]
[RequireComponent(typeof(UITable))]
public class UIQuestsStorage : UnityEngine.MonoBehaviour
{
	public GameObject template;
    UITable table;
	IEnumerator ReloadQuests()
	{
		Helper.DestroyChildren(gameObject, false);
		
		if (template != null)
		{
			foreach (Quest quest in QuestManager.instance.activeQuests)
			{
				GameObject go = Instantiate(template) as GameObject;
                QuestEntry entry = go.GetComponent<QuestEntry>();
                
				Transform go_t = go.transform;
				go_t.parent = transform;
                go_t.localPosition = new Vector3(0, 0, -10);
                go_t.localScale = new Vector3(1, 1, 1);
                entry.ShowQuest(quest);
			}
            if(table != null)
            {
                table.Reposition();
            }
			yield return new WaitForEndOfFrame();

			// Iterating the transform visits each direct child, so entries that the template left
			// inactive become active.
			foreach (Transform t in transform)
			{
				t.gameObject.SetActive(true);
			}
		}
	}

    void Awake()
    {
        table = GetComponent<UITable>();
    }
    void OnEnable()
	{
		StartCoroutine(ReloadQuests());
	}
}
