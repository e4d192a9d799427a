/*
 * Shows a translated description of a game mode in a label. Start waits one frame and then shows
 * Story. Story, Survival, Creative and Hardcore each replace the label text.
 */
using UnityEngine;
using System.Collections;
using com.quavarex.i18n;

public class ModeDescription : MonoBehaviour
{
    public UILabel lable;

    IEnumerator Start()
    {
        yield return new WaitForEndOfFrame();

        Story();
    }

    void Story ()
    {
        // The NGUI colour tag sits outside T.UI, so only the sentence is translated. The colour is
        // green here, yellow for Survival and red for Hardcore.
        lable.text = "[00FF00]" + T.UI("Easy Difficulty.\nComplete the main story and conquer all of your foes to become the ultimate dragon rider! ");

    }

    void Survival ()
    {
        lable.text = "[FFFF00]" + T.UI("Story, but with a twist!\nNo flying with mana, and you drop everything and lose some experience when you die.");
    }

    void Creative ()
    {
        lable.text = "[00FF00]" + T.UI("Free roam.\nYou have unlimited health, resources, and you can fly infinitely.");
    }

    void Hardcore ()
    {
        lable.text = "[FF0000]" + T.UI("Same rules as Survival but,\ncreatures are twice as strong, and you have a limited amount of lives. If you lose all of your lives the world and character get deleted.");
    }
}
