/*
 * Shows a quest button over an NPC only while one of that NPC's quests is available, and opens the
 * quest list when the NPC is clicked. Start looks up the quest list by NPC name and subscribes to
 * the level-up and availability events on QuestManager.instance; OnDestroy removes both
 * subscriptions. A level-up triggers a check that first waits two frames.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

using Blocksters.DataServer;
using Blocksters.MathLib;
using com.quavarex.i18n;

public class NPCButton : MonoBehaviour {
    public Health           health;
    public GameObject       button;

    private List<Quest>     quests;
    private String          npc;

    public String nameOverride = String.Empty;

    public static event Action <String> OnShowQuests;

    void Start ()
    {
        // When IfNotCreative.Kill returns true, the button is destroyed and no events are
        // subscribed.
        if (IfNotCreative.Kill(this))
        {
            GameObject.Destroy(button);
            return;
        }

        // The instance name without "(Clone)" is the lookup key, so "Guard(Clone)" becomes
        // "Guard", unless nameOverride is set.
        if (nameOverride == String.Empty)
            npc = health.gameObject.name.Replace("(Clone)", String.Empty);
        else
            npc = nameOverride;

        QuestManager manager = QuestManager.instance;

        // For an unknown name, quests stays null and the button is hidden by each check.
        manager.questsNPC.TryGetValue(npc, out quests);

        manager.playerExp.OnLevelUp += CheckLevelUp;
        manager.OnCheckAvailable += CheckAvailableQuests;

        StartCoroutine( _CheckAvailableQuests() );
    }

    void OnDestroy()
    {
        QuestManager manager = QuestManager.instance;
        // Unsubscribing is skipped when no manager instance exists.
        if( manager != null ) {
            manager.playerExp.OnLevelUp -= CheckLevelUp;
            manager.OnCheckAvailable -= CheckAvailableQuests;
        }
    }

    void CheckLevelUp( int level )
    {
        StartCoroutine( _CheckAvailableQuests() );
    }

    IEnumerator _CheckAvailableQuests()
    {
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();

        CheckAvailableQuests();
    }

    void CheckAvailableQuests()
    {
        bool show = false;
        if (quests != null)
        {
            foreach(var q in quests)
            {
                if( q.IsAvailable() ) {
                    show = true;
                    break;
                }
            }
        }

        button.SetActive(show);
    }

    void OnClick()
    {
        // Clicks are ignored while the NPC is angry or while an active object tagged Weapon
        // exists.
        if( health != null && health.angry )
            return;

        var tool = GameObject.FindGameObjectWithTag("Weapon");
        if( tool != null && tool.activeInHierarchy ) {
            return;
        }

        // The button is active only when a quest is available, so this gates opening the quest
        // list.
        if (button.activeInHierarchy)
        {
            if( OnShowQuests != null ) {
                OnShowQuests( npc );
            }

            QuestManager manager = QuestManager.instance;
            // This is null when this object has no NPCStore.
            manager.store = GetComponent<NPCStore>();

            manager.ShowQuests(quests, T.Mobs( npc ), gameObject);
        }
    }
}
