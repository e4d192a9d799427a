/*
 * Warns once per character about attacking an NPC and stores that in character prefs. It returns
 * false only on the call that shows the warning, and true for every other call and every non-NPC
 * target.
 */
using UnityEngine;
using com.quavarex.i18n;

public class NPCHitWarning : MonoBehaviour
{
    static private bool playerWarned = false;
    static public bool WarnPlayer(GameObject go)
    {
        // Reread on every call, so the stored flag follows the current character.
        playerWarned = (CharPrefs.Current().GetInt("NPCAttacked", 0) != 0);
		
        if (!playerWarned && go.CompareTag("NPC"))
        {
            playerWarned = true;
            Notify.Notification(T.UI("You are trying to attack an NPC!!!"), Color.red, 2f);
            CharPrefs.Current().SetInt("NPCAttacked", playerWarned ? 1 : 0);
            return false;
        }
		
        return true;
    }
}
