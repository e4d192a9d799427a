/*
 * Tracks which object the player is riding and keeps the HUD and held tools in step with it.
 * Assigning the static mounted property caches its Mount component, toggles the unmount button,
 * grants two seconds of immortality, hides or restores tool visuals, and on mounting sets up the
 * stat bars and raises OnMounted. The static state is filled by Start from the last instance to
 * start, so mounted must not be assigned before Start runs. The UnMount methods tell the ridden
 * object to dismount and hide the bars but leave mounted itself unchanged. The Update methods push
 * pet stats into the bars and do nothing in Configurator mode.
 */
using System;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using UnityEngine;

public class PlayerMounted : MonoBehaviour
{
    /// <summary>
    /// Set by Start; the static mounted setter and UnMount reach instance data such as tools and
    /// mountValues through it.
    /// </summary>
    private static PlayerMounted player;
    private static PlayerHealth healthController;
    public PetMountValues mountValues;
    public static GameObject unmountButton;
    public GameObject button;

    /// <summary>
    /// Backing field for mounted; write through the property so currentMount, the button, tools and
    /// bars stay in step.
    /// </summary>
    private static GameObject _mounted;

    /// <summary>
    /// Raised only when a non-null object is mounted, after tools are hidden and bars set up;
    /// dismounting does not raise it.
    /// </summary>
    public static event Action<GameObject> OnMounted;

    public HandTools[] tools;

    [Serializable]
    public class PetMountValues
    {
        public GameObject petNameSprite;
        public GameObject petLvlSprite;
        public GameObject petHealthSprite1;
        public GameObject petHealthSprite2;
        public GameObject petHungerSprite1;
        public GameObject petHungerSprite2;
        public GameObject petExperienceSprite1;
        public GameObject petExperienceSprite2;
        public GameObject petBackSprite;
        public PetValueDisplay hpValue;
        public PetValueDisplay hungerValue;
        public PetValueDisplay expValue;
        public UIButtonMessage button;
    }

    [Serializable]
    public class HandTools
    {
        public GameObject visuals;
        /// <summary>
        /// Scale restored on dismount, since mounting hides tools by scaling them to zero rather
        /// than deactivating them.
        /// </summary>
        public Vector3 defaultSize;
    }

    public static bool isMounted
    {
        get { return mounted != null; }
    }

    public static Mount currentMount { get; protected set; }

    public static GameObject mounted
    {
        get { return _mounted; }
        set
        {
            _mounted = value;
            // Cached so the UnMount methods can call the Mount component directly; null when the
            // object has none.
            currentMount = _mounted != null ? _mounted.GetComponent<Mount>() : null;

            if (unmountButton != null)
            {
                unmountButton.SetActive(isMounted);
            }

            // Runs on both mount and dismount, so every change grants two seconds of immortality;
            // it needs Start to have set healthController first.
            healthController.ImmortalForSec(2);
            if (isMounted)
            {
                foreach (var tool in player.tools)
                {
                    tool.visuals.transform.localScale = Vector3.zero;
                }

                // SetUpBars reads mounted, which is already assigned at this point.
                player.SetUpBars(true);

                if (OnMounted != null)
                {
                    OnMounted.Invoke(_mounted);
                }
            }
            else
            {
                // The bars are not hidden here; the UnMount methods do that.
                foreach (var tool in player.tools)
                {
                    tool.visuals.transform.localScale = tool.defaultSize;
                }
            }
        }
    }

    private void Start()
    {
        player = this;
        unmountButton = button;
        healthController = gameObject.GetComponent<PlayerHealth>();
    }

    public static void UnMount()
    {
        // Both the Mount component and any UnMount receiver on the object are notified; with
        // DontRequireReceiver an object without one raises no error.
        if (currentMount != null) currentMount.UnMount();
        if (mounted != null) mounted.SendMessage("UnMount", SendMessageOptions.DontRequireReceiver);
        player.SetUpBars(false);
    }

    /// <summary>
    /// Same steps as the static UnMount but on this instance, so a UI button can target it.
    /// </summary>
    public void UnMountWithButton()
    {
        if (currentMount != null) currentMount.UnMount();
        if (mounted != null) mounted.SendMessage("UnMount", SendMessageOptions.DontRequireReceiver);
        SetUpBars(false);
    }

    /// <summary>
    /// Three layouts when mounting: the "Pet" tag shows all bars and enables the stats button
    /// collider, "Vehicle" hides everything, and any other mount shows name, health and background
    /// only. Passing false hides everything; passing true requires mounted to be non-null.
    /// </summary>
    public void SetUpBars(bool mounting)
    {
        // Configurator mode leaves the bars untouched; each Update method returns early in the
        // same way.
        if(TerrainLoader.Mode == WorldMode.Configurator)
            return;
        
        if (mounting)
        {
            if (mounted.CompareTag("Pet"))
            {
                mountValues.petNameSprite.SetActive(true);
                mountValues.petLvlSprite.SetActive(true);
                mountValues.petHealthSprite1.SetActive(true);
                mountValues.petHealthSprite2.SetActive(true);
                mountValues.petHungerSprite1.SetActive(true);
                mountValues.petHungerSprite2.SetActive(true);
                mountValues.petExperienceSprite1.SetActive(true);
                mountValues.petExperienceSprite2.SetActive(true);
                mountValues.petBackSprite.SetActive(true);

                mountValues.button.gameObject.GetComponent<BoxCollider>().enabled = true; //enable button mount stats
            }
            else if (mounted.CompareTag("Vehicle"))
            {
                mountValues.petNameSprite.SetActive(false);
                mountValues.petLvlSprite.SetActive(false);
                mountValues.petHealthSprite1.SetActive(false);
                mountValues.petHealthSprite2.SetActive(false);
                mountValues.petHungerSprite1.SetActive(false);
                mountValues.petHungerSprite2.SetActive(false);
                mountValues.petExperienceSprite1.SetActive(false);
                mountValues.petExperienceSprite2.SetActive(false);
                mountValues.petBackSprite.SetActive(false);

                mountValues.button.gameObject.GetComponent<BoxCollider>().enabled = false;
            }
            else
            {
                mountValues.petNameSprite.SetActive(true);
                mountValues.petLvlSprite.SetActive(false);
                mountValues.petHealthSprite1.SetActive(true);
                mountValues.petHealthSprite2.SetActive(true);
                mountValues.petHungerSprite1.SetActive(false);
                mountValues.petHungerSprite2.SetActive(false);
                mountValues.petExperienceSprite1.SetActive(false);
                mountValues.petExperienceSprite2.SetActive(false);
                mountValues.petBackSprite.SetActive(true);

                mountValues.button.gameObject.GetComponent<BoxCollider>().enabled = false;
            }
        }
        else
        {
            mountValues.petNameSprite.SetActive(false);
            mountValues.petLvlSprite.SetActive(false);
            mountValues.petHealthSprite1.SetActive(false);
            mountValues.petHealthSprite2.SetActive(false);
            mountValues.petHungerSprite1.SetActive(false);
            mountValues.petHungerSprite2.SetActive(false);
            mountValues.petExperienceSprite1.SetActive(false);
            mountValues.petExperienceSprite2.SetActive(false);
            mountValues.petBackSprite.SetActive(false);

            mountValues.button.gameObject.GetComponent<BoxCollider>().enabled = false;
        }
    }

    public void UpdateHealth(float hp, float hpMax, String name, GameObject pet)
    {
        if(TerrainLoader.Mode == WorldMode.Configurator)
            return;
        
        mountValues.hpValue.UpdateStat(hp, hpMax);
        mountValues.petNameSprite.GetComponent<UILabel>().text = name;
        // Points the stats button at pet so a click sends OnClickMounted to it, matching the
        // collider enabled for pets.
        mountValues.button.target = pet;
        mountValues.button.functionName = "OnClickMounted";
    }

    public void UpdateHunger(float hunger, float hungerMax, GameObject pet)
    {
        if(TerrainLoader.Mode == WorldMode.Configurator)
            return;
        
        mountValues.hungerValue.UpdateStat(hunger, hungerMax);
    }


    public void UpdateExperience(float exp, float expMax, int lvl, GameObject pet)
    {
        if(TerrainLoader.Mode == WorldMode.Configurator)
            return;
        
        mountValues.expValue.UpdateStat(exp, expMax);
        // The level is shown plus one, so a lvl of 0 displays as "1".
        mountValues.petLvlSprite.GetComponent<UILabel>().text = (lvl + 1).ToString();
    }
}
