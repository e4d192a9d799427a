using UnityEngine;
using com.quavarex.i18n;

/// <summary>
/// One row of the journal: the quest's title, what its current step asks and the step's info
/// (progress of its objectives).
/// </summary>
public class QuestEntry : MonoBehaviour
{
	public UILabel title;
	public UILabel desc;
	public GameObject info;

	public void ShowQuest(Quest quest)
	{
		title.text = T.NPC_Speak(quest.title);
		desc.text = QuestManager.Text(quest.Dialog(quest.current, false));
		foreach (var drawable in quest.current.info)
			drawable.Draw(info != null ? info : gameObject);
	}
}
