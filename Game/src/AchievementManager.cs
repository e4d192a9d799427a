/*
 * Sets up the achievement system and its menu once per scene. Start leaves creative mode at once;
 * otherwise it waits two frame ends, sets the static instance, fills static maps of recipe
 * managers and achievements from inspector lists and XML assets, and starts and activates each
 * achievement. It then asks a handler from AchievementHandlerFactory to load, and on success
 * reports verified achievements it does not yet list as unlocked. LoadCategory rebuilds the
 * contents table for one category and links its reward buttons for key navigation.
 */
using UnityEngine;
using System;
using System.IO;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using com.quavarex.i18n;

public class AchievementManager : MonoBehaviour
{
    [System.Serializable]
    public class AchieveData
    {
        public Achievement.Category category;
        public TextAsset achievements;
    }

    [System.Serializable]
    public class RecipeData
    {
        public RecipeManager.Category category;
        public RecipeManager manager;
    }

    /// <summary>
    /// Null until Start passes its two frame waits, so reward code reading it must run after that.
    /// </summary>
    public static AchievementManager instance;
    public Inventory settings;
    public Attention attention;
    [SerializeField]
    private UILabel countLabel;

    [NonSerialized]
    public int complete = 0;

    public List<AchieveData> achievementsList;
    /// <summary>
    /// Static, so the map survives this object and is shared with FindRecipeManager-style static
    /// lookups.
    /// </summary>
    private static Dictionary<Achievement.Category, List<Achievement>> achievements;

    // Recipe unlock list
    public List<RecipeData> recipesList;
    private static Dictionary<RecipeManager.Category, RecipeManager> recipes;

    public Experience playerExp;

    public InvEquipment equipment;
    public InventoryCollector collector;
    public QuestManager questManager;
    
    public GameObject categoryPrefab;
    public GameObject achievePrefab;
    public GameObject lockedAchievePrefab;
    public GameObject rewardExpPrefab;
    public GameObject rewardItemPrefab;
    public GameObject rewardRecipePrefab;
    public UITable contents;
    public RecipeItemDescription itemDesc;
    public UIAutoButtonKey rightTarget;

    public IAchievementHandler handler;

    public AchievementManager()
    {
    }

    public ICollection<Achievement.Category> Categories()
    {
        return achievements.Keys;
    }

    public static RecipeManager FindRecipeManager(RecipeManager.Category category)
    {
        // Dictionary indexer: throws for a category that recipesList did not map.
        return recipes[category];
    }

    public void AddBuiltinAchievements(XmlSerializer serial)
    {
        // Consumes the inspector list: assets are parsed once, then achievementsList is cleared.
        if (achievementsList.Count > 0)
        {
            achievements = new Dictionary<Achievement.Category, List<Achievement>>();
            foreach (var list in achievementsList)
            {
                // Entries without an asset are skipped, and a repeated category keeps only the
                // last entry's list.
                if (list.achievements != null)
                {
                    var newList = new List<Achievement>();
                    var xml = (AchieveXml) serial.Deserialize(new StringReader(list.achievements.text));
                    foreach (var achieve in xml.achievements)
                        newList.Add(new Achievement(achieve));
                    achievements[list.category] = newList;
                }
            }
            achievementsList = null;
        }
    }

    IEnumerator Start()
    {
        // In creative mode this object is removed and nothing is set up.
        if (IfNotCreative.Kill(gameObject))
            yield break;

        // Nothing below, instance included, is available until these two frame ends have passed.
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();

        instance = this;

        // Construct achievement and recipe lists
        if (recipesList.Count > 0)
        {
            recipes = new Dictionary<RecipeManager.Category, RecipeManager>();
            foreach (var list in recipesList)
                recipes[list.category] = list.manager;
            recipesList = null;
        }

        XmlSerializer serial = new XmlSerializer(typeof(AchieveXml));
        AddBuiltinAchievements(serial);
        
        foreach (var category in Categories())
            foreach (var achieve in achievements[category])
            {
                // Each achievement is started before it is activated.
                achieve.Start();
                achieve.Activate();
            }

        handler = AchievementHandlerFactory.Instantiate();
        // With no handler or a failed Init, no load is attempted and no callbacks are registered.
        if (handler != null && handler.Init())
        {
            handler.OnLoadSuccessful += OnLoadSuccessful;
            handler.OnLoadFailed += OnLoadFailed;
            handler.Load();
        }
    }

    void OnLoadSuccessful()
    {
        // Unsubscribes both callbacks first, so a load result is handled at most once.
        OnLoadFailed();

        bool needsSave = false;
        foreach (var category in achievements.Keys)
            foreach (var achieve in achievements[category])
            {
                // Say 3 achievements verify and 1 is already unlocked: 2 unlock calls follow, then
                // a single Save.
                if (achieve.Verify() && !handler.IsAchievementUnlocked(achieve))
                {
                    needsSave = true;
                    handler.UnlockAchievement(achieve);
                }
            }

        if (needsSave)
            handler.Save();
    }

    void OnLoadFailed()
    {
        // Shared cleanup for both load outcomes: drops both subscriptions.
        handler.OnLoadSuccessful -= OnLoadSuccessful;
        handler.OnLoadFailed -= OnLoadFailed;
    }

    void OnDestroy()
    {
        // Null when Start never built the lists, e.g. in creative mode.
        if (achievements != null)
            foreach (var category in Categories())
                foreach (var achieve in achievements[category])
                    achieve.OnDestroy();
    }

    public void LoadCategory(Achievement.Category category)
    {
        // Clears previous rows so switching categories does not stack entries.
        Helper.DestroyChildren(contents.gameObject, false);

        var uiList = new List<UIAutoButtonKey>();
        GameObject obj;
        AchievementDisplay disp;
        AchievementLockedDisplay lockedDisp;
        var list = achievements[category];
        foreach (var achieve in list)
        {
            bool locked = false;
            bool hiddenLocked = false;

            // Hidden-locked applies only to hidden achievements that cannot be completed yet and
            // whose reward was not claimed; it wins over the quest lock below.
            hiddenLocked = achieve.hidden && (!achieve.CanBeCompleted() && !achieve.rewardClaimed);

            // A quest lock needs both a quest and an NPC set; claiming the reward lifts it even if
            // the quest is open.
            if (!string.IsNullOrEmpty(achieve.completeQuest) && !string.IsNullOrEmpty(achieve.npc))
                locked = (!questManager.QuestCompleted(achieve.completeQuest) && !achieve.rewardClaimed);

            if (hiddenLocked)
            {
                obj = Instantiate(lockedAchievePrefab) as GameObject;
                obj.transform.parent = contents.transform;
                obj.transform.localPosition = Vector3.zero;
                obj.transform.localScale = Vector3.one;
                obj.transform.localRotation = Quaternion.identity;
                lockedDisp = obj.GetComponent<AchievementLockedDisplay>();
                lockedDisp.SetText(T.Achievements("Hidden Achievement"), T.Achievements("Complete achievement to unlock it."));
            }
            else if (locked)
            {
                obj = Instantiate(lockedAchievePrefab) as GameObject;
                obj.transform.parent = contents.transform;
                obj.transform.localPosition = Vector3.zero;
                obj.transform.localScale = Vector3.one;
                obj.transform.localRotation = Quaternion.identity;
                lockedDisp = obj.GetComponent<AchievementLockedDisplay>();
                lockedDisp.SetText(T.Achievements("Locked Achievement"), LockedDesc(achieve.npc));
            }
            else
            {
                obj = Instantiate(achievePrefab) as GameObject;
                obj.transform.parent = contents.transform;
                obj.transform.localPosition = Vector3.zero;
                obj.transform.localScale = Vector3.one;
                obj.transform.localRotation = Quaternion.identity;
                disp = obj.GetComponent<AchievementDisplay>();
                disp.achieve = achieve;
                // Only normal rows join navigation; their reward button shows only while the
                // achievement can be completed.
                uiList.Add(disp.rewardButton);
                disp.rewardButton.gameObject.SetActive(achieve.CanBeCompleted());
            }
        }

        if (uiList.Count > 0)
        {
            // For buttons A, B, C: A.up is A, B.up is A, C.up is B, A.down is B, B.down is C, and
            // each right is rightTarget; C.down is left as it was.
            var prevButton = uiList[0];
            prevButton.upTarget = prevButton;
            prevButton.rightTarget = rightTarget;
            for (int i = 1; i < uiList.Count; i++)
            {
                var nextButton = uiList[i];
                var actualPrev = uiList[i - 1];
                nextButton.upTarget = actualPrev;
                nextButton.rightTarget = rightTarget;
                actualPrev.downTarget = nextButton;
            }
        }
    }

    public string LockedDesc(string npc)
    {
        var desc = T.Achievements("Complete quest from {0} to unlock.");
        // The translated text must keep the {0} slot for the translated NPC name.
        return string.Format(desc, T.Mobs(npc));
    }

    public void SetCount()
    {
        // Zero or a negative count leaves the label empty.
        countLabel.text = (complete > 0) ? complete.ToString() : string.Empty;
    }

    public void ShowPanel()
    {
        // Turns off the attention marker before opening the achievements panel.
        attention.enabled = false;
        settings.ShowAchievePanel();
    }
}
