/*
 * Drives the in-game UI of a Unity scene: it holds references to the panels and decides each
 * frame, from keyboard, XboxController and moga input, which window opens or closes and which
 * quick slot is selected. Full-screen windows are opened after KillGUI hides everything, while the
 * chest and crafting-station methods build their own layout of inventory sub-panels. GameMode
 * hides them all again, restores the HUD and relocks the cursor. Update turns isWindowOpen into
 * the static isPaused flag and sends a Pause message when it changes, and didClose makes the
 * Update after a close read no input. On startup a coroutine fits the quick slot bar to the
 * available width, and a coupon flow posts a code to a server and awards diamonds from the JSON
 * reply.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine.Purchasing.MiniJSON;
using com.quavarex.i18n;
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public class Inventory : MonoBehaviour
{
    public GameObject[] functionButtons = new GameObject[0];

    public GameObject progressBar;
    public TouchControl control;
    public CharacterMotor motor;

    public GameObject leftJoystick;

    public GameObject mainSettingsButton;
    public GameObject controlPage;

    public GameObject invChest;
    public GameObject invFurnace;
    public GameObject invCauldron;
    public GameObject invAnvil;
    public GameObject invColoringBlock;

    public GameObject invPlayerTool;
    public GameObject invPlayerTabs;
    public GameObject invPlayerSlots;
    public GameObject invCrafting;
    public GameObject invCraftPlayer;
    public GameObject invCraftTable;
    public GameObject invPetInventory;
    public GameObject invPetStorage;
    public GameObject invPetEquipmentStorage;
    public GameObject invInventory;
    public GameObject invItemStore;

    public GameObject radar;

    public GameObject teleportList;
    public GameObject worldList;
    public GameObject bedList;

    public GameObject mogaWindow;

    public GameObject pictureWindow;

    public GameObject purchaseDiamondWindow;
    public GameObject moreDiamondWindow;
    public GameObject purchaseRecipeItemWindow;
    public GameObject purchaseItemWindow;

    public VerifyPurchase verifyPurchaseWindow;

    public GameObject hud;
    public GameObject quickSlotBar;

    public GameObject craftTableStorage;
    public GameObject coloringStorage;

    public GameObject tools;

    public Camera guiCamera;
    public UICamera guiCameraScript;
    public UIPanel guiCameraPanel;

    public BlurOptimized[] openWindowBlurs;

    public GameObject inventorySlotOpen;
    public GameObject inventorySlotClosed;

    public GameObject inventoryGameObject;
    public GameObject statsGameObject;
    public GameObject playerStatisticGameObject;

    public GameObject fortunaWheelPanel;
    public GameObject fortunaWheelObject;

    public GameObject giftButton;
    public GameObject giftWindow;
    public GameObject dailyDiamondsWindow;

    public GameObject questGameObject;
    public GameObject questNPCGameObject;
    public GameObject achieveGameObject;
    public AchievementManager achiveManager;

    public Camera settingsCamera;
    public UICamera settingsCameraScript;

    public GameObject petNameWindow;
    public UILabel petNameTitle;
    public UILabel petNameWindowLabel;
    public UILabel signTextWindowLabel;
    public UILabel petNameInvLabel;

    public UIButtonMessage petNameMessage;
    public UIButtonMessage bedNameMessage;
    public UIButtonMessage couponMessage;
    public UIButtonMessage signMessage;
    public GameObject inputPanel;
    public GameObject inputPanelSign;

    public SignNames signNames;

    public MogaManager moga;

    public List<GameObject> quickSlots;
    public GameObject quickSlotModifier;
    public QuickSlotStorage quickSlotStorage;

    /// <summary>
    /// Index into quickSlots of the selected slot; SetQuickSlot wraps it into range and
    /// AdjustQuickSlotCount resets it to 0.
    /// </summary>
    private int currentQuickSlot;
    /// <summary>
    /// True once SetQuickSlot has highlighted a slot, so the next selection knows it must first
    /// clear the old highlight.
    /// </summary>
    private bool currentQuickSlotActive;

    public UITable quickslotTable;

    public GameObject UseButton;
    public GameObject SummonButton;
    public GameObject PetRevivalButton;
    public GameObject BowButton;
    public GameObject GunButton;
    public SandClock ClockButton;
    public GameObject UnmountButton;
    public FlyController flight;
    public GameObject JumpButton;
    public ElevatorActions ElevatorButtons;

    /// <summary>
    /// Input button names for the number keys; position i selects quick slot i in Update, so the
    /// array order must match the slot order.
    /// </summary>
    private readonly string[] quickSlotNames = new[]
                                                    {
                                                        "Quick Slot 1",
                                                        "Quick Slot 2",
                                                        "Quick Slot 3",
                                                        "Quick Slot 4",
                                                        "Quick Slot 5",
                                                        "Quick Slot 6",
                                                        "Quick Slot 7",
                                                        "Quick Slot 8",
                                                        "Quick Slot 9",
                                                        "Quick Slot 10"
                                                    };

    /// <summary>
    /// Chest shown by ShowChest; GameMode sends it CloseChest and clears it, so a chest is closed
    /// only once.
    /// </summary>
    private GameObject currentChest;

    /// <summary>
    /// Set by GameMode and KillGUI; the next Update clears it and returns without reading input, so
    /// the frame after a close acts on no button.
    /// </summary>
    private bool didClose;
    /// <summary>
    /// Shared pause flag, recomputed at the start of every Update from isWindowOpen.
    /// </summary>
    public static bool isPaused;

    public GameObject[] invTabs;

    /// <summary>
    /// Selected inventory tab; the bumper handling in Update wraps it between 0 and invTabs.Length
    /// - 1.
    /// </summary>
    private int invTabIndex;

    /// <summary>
    /// Pause state from the previous Update, used to send the Pause message only when the state
    /// changes.
    /// </summary>
    private bool wasPaused;
    /// <summary>
    /// Remembers whether invItemStore was visible, so the store panel hidden by a crafting-station
    /// layout can be restored on close (see KillGUI and GameMode).
    /// </summary>
    private bool storeOpened;

    public bool allowWindowBlur;
    public GameObject recipeBookGo;
    public GameObject creativeBookGo;
    public GameObject storeItemsGo;
    public GameObject storeNPC;
    public GameObject recipeBookIcon;
    public GameObject coloringIndexIcon;
    public GameObject creativeBookIcon;
    public RecipeBookManager recipeBookManager;
    public UICheckbox recipeBookStandard;
    public UICheckbox recipeBookFurnace;
    public UICheckbox recipeBookCauldron;
    public UICheckbox recipeBookAnvil;
    public UICheckbox recipeBookColoring;

    public GameObject dieGameObject;
    public GameObject rewardedDiePanel;
    public UILabel nonRewardedDieLabel;
    public GameObject nonRewardedDiePanel;
    public UIButtonMessage nonRewardedDiePanelButton;
    public UILabel nonRewardedDiePanelButtonLabel;
    public UIAutoButtonKey nonRewardedDiePanelButtonKey;

    /// <summary>
    /// Set in Start, so it is null until the first Start of this component has run.
    /// </summary>
    public static Inventory Instance;

    public HiResScreenShots screenShot;

    public StorageLockedRows playerLockedRows;
    public StorageLockedRows petLockedRows;

    /// <summary>
    /// Starts true so the first ToggleQuickslot(false) from AdjustQuickSlotCount really disables
    /// the slot keys.
    /// </summary>
    private bool quickSlotsEnabled = true;

    public UILabel couponCode;
    /// <summary>
    /// Digits-and-dashes form of the entered coupon built by RedeemCoupon and read by
    /// ValidateCoupon.
    /// </summary>
    private string couponCodeText;
    /// <summary>
    /// Read once when the class is initialised; the COUPON_SERVER environment variable overrides
    /// the built-in server base that ValidateCoupon appends its path to.
    /// </summary>
    public static string couponServer = Environment.GetEnvironmentVariable("COUPON_SERVER") ?? "https://www.coupons.example";
    public MessageWindowModifier messageWindow;

    public TouchLook[] touchLook;
    public GameObject tiltDot;

    /// <summary>
    /// Static gate checked in Update; Exit sets it false so no input is handled while the game
    /// fades out and quits.
    /// </summary>
    public static bool allowInput = true;

    /// <summary>
    /// Hides and locks the cursor unless a window is already open, then starts the coroutine that
    /// sizes the quick slot bar.
    /// </summary>
    private void Awake()
    {
        if (!isWindowOpen())
        {
            UICustomCursor.current.Visible = false;
            UICustomCursor.current.Locked = true;
        }

        StartCoroutine(AdjustQuickSlotCount());
    }

    /// <summary>
    /// Measures how many quick slots fit inside quickSlotModifier's collider, then keeps that many
    /// (between 4 and 10) and destroys the rest along with the layout helpers. Slots are toggled
    /// off and on across a frame first, and the modifier is placed at -37.5 scaled by
    /// UITransform.Ratio before its bounds are read.
    /// </summary>
    private IEnumerator AdjustQuickSlotCount()
    {
        foreach (var quickSlot in quickSlots) quickSlot.SetActive(false);
        yield return new WaitForEndOfFrame();
        foreach (var quickSlot in quickSlots) quickSlot.SetActive(true);

        var pos = quickSlotModifier.transform.localPosition;
        quickSlotModifier.transform.localPosition = new Vector3(-37.5f * UITransform.Ratio, pos.y, pos.z);

        // unlockX counts coverage in half-slot widths (a slot's extents.x); only the first five
        // slots are measured, and a slot counts only when it lies within one slot width of the
        // modifier's bounds.
        var b = quickSlotModifier.GetComponent<Collider>().bounds;
        var unlockX = 0f;
        for (var i = 0; i < 5; ++i)
        {
            var sl = quickSlots[i];
            var b1 = sl.GetComponent<Collider>().bounds;
            var w = b1.extents.x * 2;
            if (b1.min.x > b.min.x - w && b1.max.x < b.max.x + w)
            {
                // Slot sticking out on the left: adds its overlap in half-widths, clamped to 0..2.
                if (b1.min.x < b.min.x)
                {
                    unlockX += Mathf.Clamp((b1.max.x - b.min.x)/b1.extents.x, 0, 2);
                }
                else if (b1.max.x > b.max.x)
                {
                    unlockX += Mathf.Clamp((b.max.x - b1.min.x)/b1.extents.x, 0, 2);
                }
                else
                {
                    // For the first slot the gap between the modifier's left edge and the slot is
                    // added too, so free space left of the bar also counts toward extra slots.
                    if (sl == quickSlots[0])
                    {
                        unlockX += (b1.min.x - b.min.x)/b1.extents.x;
                    }
                    unlockX += 2;
                }
            }
        }
        // Turns half-widths into a slot count. Example: five slots fully inside with the first
        // flush against the left edge give unlockX = 10, floor(10 - 1.4) = 8 slots; a one
        // half-width gap before the first slot gives 11, so 9. The result never drops below 4 or
        // exceeds 10.
        var unlocked = Mathf.Clamp(Mathf.FloorToInt(unlockX - 1.4f), 4, 10);

        // Slots from index unlocked upward are hidden now and destroyed a frame later, after the
        // table has laid out the visible ones.
        int count = quickSlots.Count - 1;
        for (int u = count; u >= unlocked; u--)
        {
            quickSlots[u].SetActive(false);
        }
        currentQuickSlot = 0;
        currentQuickSlotActive = false;
        // Quick slot hotkeys stay off until a window that uses them is opened.
        ToggleQuickslot(false);

        // Tells the storage how many slots exist, so it can limit itself to the ones kept.
        quickSlotStorage.unlocked = unlocked;

        quickslotTable.Reposition();
        // The table and modifier are only needed for this one measurement and layout, so they are
        // removed immediately.
        DestroyImmediate(quickslotTable);

        DestroyImmediate(quickSlotModifier);

        yield return new WaitForEndOfFrame();

        for (int u = count; u >= unlocked; u--)
        {
            DestroyImmediate(quickSlots[u]);
        }

        // Requires quickSlots to hold exactly ten entries; otherwise the range removed here would
        // not match the destroyed objects.
        if (unlocked < 10)
        {
            quickSlots.RemoveRange(unlocked, 10 - unlocked);
        }

        // Icons are turned on only after the final set of slots is settled.
        foreach(var quickSlot in quickSlots)
        {
            quickSlot.GetComponent<UIQuickStorageSlot>().icon.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Clicks a quick slot by sending OnLeftClick to it; out-of-range indices are ignored, and
    /// nothing happens while the name-entry window is open so typing cannot trigger slots.
    /// </summary>
    void clickSlot(int index)
    {
        if (index < quickSlots.Count && !petNameWindow.activeInHierarchy)
        {
            quickSlots[index].SendMessage("OnLeftClick", SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>
    /// True while any window that should pause play is active; Update uses it for isPaused, and
    /// Awake, HideGUI and OnApplicationFocus use it to decide whether the cursor or GUI may change.
    /// </summary>
    public bool isWindowOpen()
    {
        return inventoryGameObject.activeInHierarchy ||
               statsGameObject.activeInHierarchy ||
               questNPCGameObject.activeInHierarchy ||
               questGameObject.activeInHierarchy ||
               achieveGameObject.activeInHierarchy ||
               dieGameObject.activeInHierarchy ||
               settingsCamera.gameObject.activeInHierarchy ||
               petNameWindow.activeInHierarchy ||
               bedList.activeInHierarchy ||
               teleportList.activeInHierarchy ||
               creativeBookGo.activeInHierarchy ||
               recipeBookGo.activeInHierarchy ||
               mogaWindow.activeInHierarchy ||
               pictureWindow.activeInHierarchy ||
               purchaseDiamondWindow.activeInHierarchy ||
               moreDiamondWindow.activeInHierarchy ||
               purchaseItemWindow.activeInHierarchy ||
               playerStatisticGameObject.activeInHierarchy ||
               fortunaWheelPanel.activeInHierarchy ||
               giftWindow.activeInHierarchy ||
               dailyDiamondsWindow.activeInHierarchy ||
               messageWindow.gameObject.activeInHierarchy ||
               storeNPC.activeInHierarchy ||
               inputPanel.gameObject.activeInHierarchy ||
               inputPanelSign.gameObject.activeInHierarchy;
    }

    /// <summary>
    /// Narrower check for the message window and the two text-input panels; Update uses it to
    /// ignore hotkeys while one of them has focus.
    /// </summary>
    public bool isMessageOpen()
    {
        return messageWindow.gameObject.activeInHierarchy ||
               inputPanel.gameObject.activeInHierarchy ||
               inputPanelSign.gameObject.activeInHierarchy;
    }

    /// <summary>
    /// Turns the UIAutoButtonKey component on each quick slot on or off; the flag check skips the
    /// loop when the state is unchanged, and slots without the component are skipped.
    /// </summary>
    private void ToggleQuickslot(bool enable)
    {
        if (quickSlotsEnabled != enable)
        {
            quickSlotsEnabled = enable;
            foreach (var o in this.quickSlots)
            {
                var autoKey = o.GetComponent<UIAutoButtonKey>();
                if (autoKey != null)
                {
                    autoKey.enabled = enable;
                }
            }
        }
    }

    /// <summary>
    /// Per-frame input dispatcher. The order is: pause broadcast, global blockers, the one-frame
    /// skip after a close, inventory tab cycling, close/settings, window hotkeys, the survival-only
    /// panels, and finally gameplay actions that run only while no window is open. Each handled
    /// press returns, so at most one action runs per frame.
    /// </summary>
    void Update()
    {
        isPaused = isWindowOpen();

        if (wasPaused != isPaused)
        {
            SendMessage("Pause", isPaused);
            wasPaused = isPaused;
        }

        // While dying, typing into a UIInput, during exit, or while the daily diamonds window is
        // shown, no input is processed at all; the pause broadcast above still runs.
        if (dieGameObject.activeInHierarchy || UIInput.current != null && UIInput.current.selected || !allowInput || dailyDiamondsWindow.activeInHierarchy)
        {
            return;
        }

        if (didClose)
        {
            didClose = false;
            return;
        }

        // Bumpers or the prev/next buttons page through the inventory tabs with wrap-around; with
        // 3 tabs, going back from index 0 selects index 2. The moga bumper codes count only for
        // moga.version 1.
        if (inventoryGameObject.activeInHierarchy && (XboxController.GetButtonUp(XboxController.Button.LeftBumper) || moga.GetButtonUp(102) && moga.version == 1 || Input.GetButtonUp("Quick Slot Prev")))
        {
            invTabIndex -= 1;

            if (invTabIndex < 0)
            {
                invTabIndex = invTabs.Length - 1;
            }

            invTabs[invTabIndex].SendMessage("OnClick");
            return;
        }
        else if (inventoryGameObject.activeInHierarchy && (XboxController.GetButtonUp(XboxController.Button.RightBumper) || moga.GetButtonUp(103) && moga.version == 1 || Input.GetButtonUp("Quick Slot Next")))
        {
            invTabIndex += 1;

            if (invTabIndex >= invTabs.Length)
            {
                invTabIndex = 0;
            }

            invTabs[invTabIndex].SendMessage("OnClick");
            return;
        }
        else if (
            Input.GetButtonUp("Settings") ||
            Input.GetButtonUp("Exit") ||
            XboxController.GetButtonUp(XboxController.Button.Start) ||
            XboxController.GetButtonUp(XboxController.Button.B) ||
            moga.GetButtonUp(108) ||
            moga.GetButtonUp(97)
            )
        {
            // Exit-type buttons are ignored while a text or message dialog is open, so they cannot
            // close a dialog while text is being entered.
            if (isMessageOpen()) return;

            if (inventoryGameObject.activeInHierarchy ||
                settingsCamera.gameObject.activeInHierarchy ||
                questGameObject.activeInHierarchy ||
                statsGameObject.activeInHierarchy ||
                petNameWindow.activeInHierarchy ||
                bedList.activeInHierarchy ||
                teleportList.activeInHierarchy ||
                creativeBookGo.activeInHierarchy ||
                recipeBookGo.activeInHierarchy ||
                mogaWindow.activeInHierarchy ||
                pictureWindow.activeInHierarchy ||
                purchaseDiamondWindow.activeInHierarchy ||
                purchaseItemWindow.activeInHierarchy ||
                moreDiamondWindow.activeInHierarchy ||
                playerStatisticGameObject.activeInHierarchy ||
                fortunaWheelPanel.activeInHierarchy ||
                giftWindow.activeInHierarchy ||
                achieveGameObject.activeInHierarchy
                )
            {
                // In the inventory, a press with the more-diamonds window open only shows the
                // notice, and the inventory does not close while an item is being dragged
                // (UIItemSlot.draggedItem not null).
                if (inventoryGameObject.activeInHierarchy)
                {
                    if (moreDiamondWindow.activeInHierarchy)
                    {
                        ShowMoreDiamond();
                    }
                    else if (UIItemSlot.draggedItem == null)
                    {
                        didClose = true;
                        GameMode();
                    }
                }
                else if (purchaseDiamondWindow.activeInHierarchy)
                {
                    ShowPurchaseDiamond();
                }
                else
                {
                    didClose = true;
                    GameMode();
                }
            }
            else
            {
                // With nothing open, the exit/settings buttons open the settings screen instead.
                MainSettings();
            }
            return;
        }
        else if (!inventoryGameObject.activeInHierarchy && isWindowOpen() && Input.GetButtonUp("Exit"))
        {
            if (isMessageOpen()) return;
            GameMode();
            return;
        }
        else if (
            Input.GetButtonUp("Inventory") ||
            XboxController.GetButtonUp(XboxController.Button.Select) ||
            XboxController.GetButtonUp(XboxController.Button.Y) ||
            XboxController.GetButtonUp(XboxController.Button.X) ||
            moga.GetButtonUp(109) ||
            moga.GetButtonUp(106)
            )
        {
            if (isMessageOpen()) return;
            // ShowInventory toggles, so the same button both opens and closes the inventory.
            ShowInventory();
            return;
        }
        else if (Input.GetButtonUp("Gift"))
        {
            if (isMessageOpen()) return;
            ShowGiftPanel();
            return;
        }
        else if (Input.GetButtonUp("Recipe Book"))
        {
            if (isMessageOpen()) return;
            InitRecipeBook();
            return;
        }
        else if (Input.GetButtonUp("Hide GUI"))
        {
            if (isMessageOpen()) return;
            HideGUI();
            return;
        }

        else if (MasterDatabase.instance.terrain.world.Mode != Blocksters.Terrain.chunk.WorldMode.Creative)
        {
            if (Input.GetButtonUp("Achievements"))
            {
                if (isMessageOpen()) return;
                if (!achieveGameObject.activeInHierarchy)
                {
                    achiveManager.ShowPanel();
                }
                else
                {
                    GameMode();
                }
                return;
            }
            else if (Input.GetButtonUp("Stats"))
            {
                if (isMessageOpen()) return;
                if (!playerStatisticGameObject.activeInHierarchy)
                {
                    ShowPlayerStatisticPanel();
                }
                else
                {
                    GameMode();
                }
                return;
            }
            else if (Input.GetButtonUp("Skill Points") || XboxController.DPadDownUp || (moga.GetButtonUp(20) && moga.version == 1))
            {
                if (isMessageOpen()) return;
                if (!statsGameObject.activeInHierarchy)
                {
                    ShowStatsPanel();
                }
                else
                {
                    GameMode();
                }
                return;
            }
            else if (Input.GetButtonUp("Quests") || XboxController.DPadLeftUp || (moga.GetButtonUp(21) && moga.version == 1))
            {
                if (isMessageOpen()) return;
                if (!questGameObject.activeInHierarchy)
                {
                    QuestManager.instance.OnQuestButton();
                }
                else
                {
                    GameMode();
                }
                return;
            }
        }

        // ignore all key presses if game menu is visible
        if (isWindowOpen()) return;

        // Gameplay actions below are reached only with no window open; Use and Use Offhand are
        // broadcast to every component under tools that has a matching method.
        if (
            Input.GetButtonUp("Use") ||
            XboxController.GetButtonUp(XboxController.Button.A) ||
            moga.GetButtonUp(99)
            )
        {
            this.tools.BroadcastMessage("UseButton", SendMessageOptions.DontRequireReceiver);
        }
        else if (
            Input.GetButtonUp("Use Offhand")
            )
        {
            this.tools.BroadcastMessage("UseOffhand", SendMessageOptions.DontRequireReceiver);
        }
        else if (PlayerMounted.isMounted && (
            Input.GetButtonUp("Unmount") ||
            XboxController.GetButtonUp(XboxController.Button.B) ||
            moga.GetButtonUp(97)
            )
        )
        {
            PlayerMounted.UnMount();
        }
        else if (
            Input.GetButtonUp("Fly") ||
            XboxController.GetButtonUp(XboxController.Button.Back) ||
            moga.GetButtonUp(100)
            )
        {
            flight.ToggleFly();
        }
        else
        {
            // The GUI camera is made current before the hover test, and quick slot scrolling works
            // only while the cursor is over the GUI panel.
            UICamera.currentCamera = guiCamera;
            if (UICustomCursor.IsOver(guiCameraPanel))
            {
                float dy = Input.GetAxis("Mouse ScrollWheel");
                if (
                    XboxController.GetButtonUp(XboxController.Button.LeftBumper) ||
                    moga.GetButtonUp(102) && moga.version == 1 ||
                    dy < 0 ||
                    Input.GetButtonUp("Quick Slot Prev")
                    )
                {
                    // Scrolling selects a neighbouring slot with onlyEquip set, so it clicks only
                    // a slot that is not already equipped.
                    SetQuickSlot(currentQuickSlot - 1, true);
                    return;
                }

                if (
                    XboxController.GetButtonUp(XboxController.Button.RightBumper) ||
                    moga.GetButtonUp(103) && moga.version == 1 ||
                    dy > 0 ||
                    Input.GetButtonUp("Quick Slot Next")
                    )
                {
                    SetQuickSlot(currentQuickSlot + 1, true);
                    return;
                }
            }

            // Number keys click the slot directly; in SetQuickSlot an index past the kept slot
            // count wraps to slot 0.
            for (int i = 0; i < 10; i++)
            {
                if (Input.GetButtonUp(quickSlotNames[i]))
                {
                    SetQuickSlot(i, false);
                    return;
                }
            }

            // Re-clicks the selected slot without changing the selection.
            if (Input.GetButtonUp("equip"))
            {
                SetQuickSlot(currentQuickSlot, false);
                return;
            }

            if (Input.GetButtonUp("Screenshot") || XboxController.DPadUpUp || (moga.GetButtonUp(19) && moga.version == 1))
            {
                screenShot.MakeScreenshot();
            }
            else if (XboxController.DPadRightUp || (moga.GetButtonUp(22) && moga.version == 1))
            {
                ShowPurchaseDiamond();
            }
        }
    }

    /// <summary>
    /// Forwards the jump button state to the motor.
    /// </summary>
    void OnJump(bool pressed)
    {
        motor.SetInputJump(pressed);
    }

    /// <summary>
    /// Activates the player motor or character controller.
    /// </summary>
    public void ActivatePlayerController()
    {
        // While mounted the motor is left untouched.
        if (!PlayerMounted.isMounted)
        {
            motor.enabled = true;
        }
    }

    /// <summary>
    /// Moves the selection highlight to the given slot and clicks it. Negative indices wrap once to
    /// the end (with 8 slots, -1 becomes 7) and indices at or past Count go to 0. With onlyEquip,
    /// the click happens only when UIEquip reports the slot as not equipped, so scrolling past an
    /// equipped item does not toggle it.
    /// </summary>
    void SetQuickSlot(int slot, bool onlyEquip)
    {
        if (currentQuickSlotActive)
        {
            UICamera.Highlight(quickSlots[currentQuickSlot], false);
        }
        currentQuickSlot = slot;

        if (currentQuickSlot < 0)
        {
            currentQuickSlot += quickSlots.Count;
        }
        else if (currentQuickSlot >= quickSlots.Count)
        {
            currentQuickSlot = 0;
        }

        UICamera.Highlight(quickSlots[currentQuickSlot], true);

        if (onlyEquip)
        {
            var slotEquip = quickSlots[currentQuickSlot].GetComponent<UIEquip>();
            if (!slotEquip.IsEquipped())
                clickSlot(currentQuickSlot);
        }
        else
        {
            clickSlot(currentQuickSlot);
        }

        currentQuickSlotActive = true;
    }

    private void ToggleInventory(bool open)
    {
    }

    /// <summary>
    /// Inventory tab layouts: each switches between the player crafting grid, the equipment slots
    /// and the item store, and only the store tab hides invInventory.
    /// </summary>
    void ShowCraftPlayer()
    {
        invCraftPlayer.SetActive(true);

        invPlayerSlots.SetActive(false);
        invItemStore.SetActive(false);
        invInventory.SetActive(true);
    }

    void ShowItemStore()
    {
        invCraftPlayer.SetActive(false);

        invPlayerSlots.SetActive(false);
        invItemStore.SetActive(true);
        invInventory.SetActive(false);
    }

    void ShowPlayerSlots()
    {
        invCraftPlayer.SetActive(false);

        invPlayerSlots.SetActive(true);
        invItemStore.SetActive(false);
        invInventory.SetActive(true);
    }

    /// <summary>
    /// Opens the inventory if its root is not active and closes it through GameMode otherwise.
    /// KillGUI runs first because it turns off the GUI camera, which is then turned back on for the
    /// inventory, with the default player tool and crafting panels and quick slot keys enabled.
    /// </summary>
    void ShowInventory()
    {
        if (!inventoryGameObject.activeSelf)
        {
            Analytics.LogEvent("Show Inventory");

            KillGUI();

            guiCamera.enabled = true;
            guiCameraScript.enabled = true;

            invCrafting.SetActive(true);
            quickSlotBar.SetActive(true);
            invChest.SetActive(false);
            invPlayerTool.SetActive(true);
            invCraftTable.SetActive(false);
            invFurnace.SetActive(false);
            invCauldron.SetActive(false);
            invAnvil.SetActive(false);
            invColoringBlock.SetActive(false);
            invPetInventory.SetActive(false);

            ToggleQuickslot(true);
            ToggleInventory(true);

            inventoryGameObject.SetActive(true);

            UICustomCursor.current.Locked = false;
            invPlayerTabs.SetActive(true);
        }
        else
        {
            GameMode();
        }
    }

    void ShowHUDMenu()
    {
        UICustomCursor.current.Locked = false;
    }

    /// <summary>
    /// Chest layout: the inventory root opens without KillGUI, the HUD is hidden by hand, and only
    /// the chest and the player inventory grid are shown. The chest is remembered so GameMode can
    /// close it.
    /// </summary>
    void ShowChest(GameObject chest)
    {
        ToggleQuickslot(true);
        ToggleInventory(true);

        currentChest = chest;

        Analytics.LogEvent("Show Chest");

        hud.SetActive(false);
        quickSlotBar.SetActive(true);
        inventoryGameObject.SetActive(true);

        invPlayerTabs.SetActive(false);
        invCraftPlayer.SetActive(false);

        invCraftTable.SetActive(false);
        invFurnace.SetActive(false);
        invCauldron.SetActive(false);
        invAnvil.SetActive(false);
        invColoringBlock.SetActive(false);

        invChest.SetActive(true);
        invPetInventory.SetActive(false);

        invPlayerTool.SetActive(false);
        invInventory.SetActive(true);
        invCrafting.SetActive(false);
        invPlayerSlots.SetActive(false);
        invItemStore.SetActive(false);

        UICustomCursor.current.Locked = false;

        ToggleWindowBlur(true);
    }

    /// <summary>
    /// Crafting-table layout; the table storage is loaded for the clicked block's location before
    /// the panels appear.
    /// </summary>
    void ShowCraft(BlockHit block)
    {
        ToggleQuickslot(true);
        ToggleInventory(true);
        Analytics.LogEvent("Show Craft");

        this.craftTableStorage.SendMessage("LoadData", block.location);

        hud.SetActive(false);
        quickSlotBar.SetActive(true);
        inventoryGameObject.SetActive(true);

        invPlayerTabs.SetActive(false);
        invCraftPlayer.SetActive(false);

        invChest.SetActive(false);
        invCraftTable.SetActive(true);
        invPlayerSlots.SetActive(false);
        invFurnace.SetActive(false);
        invCauldron.SetActive(false);
        invAnvil.SetActive(false);
        invColoringBlock.SetActive(false);
        invPetInventory.SetActive(false);

        invPlayerTool.SetActive(true);
        invInventory.SetActive(true);
        invCrafting.SetActive(true);
        invItemStore.SetActive(false);

        UICustomCursor.current.Locked = false;

        ToggleWindowBlur(true);
    }

    /// <summary>
    /// Furnace layout; the clicked block's location is stored in the static location fields of
    /// CraftingOutputSlotSpeedUp and Notify, which later code reads to find this furnace.
    /// </summary>
    void ShowFurnace(BlockHit block)
    {
        ToggleQuickslot(true);
        ToggleInventory(true);
        Analytics.LogEvent("Show Furnace");

        CraftingOutputSlotSpeedUp.location = block.location;
        Notify.location = block.location;
        hud.SetActive(false);
        quickSlotBar.SetActive(true);
        inventoryGameObject.SetActive(true);

        invPlayerTabs.SetActive(false);
        invPlayerSlots.SetActive(false);
        invCraftPlayer.SetActive(false);
        invCraftTable.SetActive(false);
        invFurnace.SetActive(true);
        invCauldron.SetActive(false);
        invAnvil.SetActive(false);
        invColoringBlock.SetActive(false);

        invChest.SetActive(false);
        invPetInventory.SetActive(false);
        invPlayerTool.SetActive(true);
        invInventory.SetActive(true);
        invCrafting.SetActive(true);
        invItemStore.SetActive(false);

        UICustomCursor.current.Locked = false;

        ToggleWindowBlur(true);
    }

    /// <summary>
    /// Cauldron layout, with the same static location setup as the furnace.
    /// </summary>
    void ShowCauldron(BlockHit block)
    {
        ToggleQuickslot(true);
        ToggleInventory(true);
        Analytics.LogEvent("Show Cauldron");

        CraftingOutputSlotSpeedUp.location = block.location;
        Notify.location = block.location;
        hud.SetActive(false);
        quickSlotBar.SetActive(true);
        inventoryGameObject.SetActive(true);

        invPlayerTabs.SetActive(false);
        invPlayerSlots.SetActive(false);
        invCraftPlayer.SetActive(false);
        invCraftTable.SetActive(false);
        invFurnace.SetActive(false);
        invCauldron.SetActive(true);
        invAnvil.SetActive(false);
        invColoringBlock.SetActive(false);

        invChest.SetActive(false);
        invPetInventory.SetActive(false);
        invPlayerTool.SetActive(true);
        invInventory.SetActive(true);
        invCrafting.SetActive(true);
        invItemStore.SetActive(false);

        UICustomCursor.current.Locked = false;

        ToggleWindowBlur(true);
    }

    /// <summary>
    /// Anvil layout; the block location goes to RepairSlot and Notify instead of the crafting
    /// output slot.
    /// </summary>
    void ShowAnvil(BlockHit block)
    {
        ToggleQuickslot(true);
        ToggleInventory(true);
        Analytics.LogEvent("Show Anvil");

        RepairSlot.location = block.location;
        Notify.location = block.location;
        hud.SetActive(false);
        quickSlotBar.SetActive(true);
        inventoryGameObject.SetActive(true);

        invPlayerTabs.SetActive(false);
        invPlayerSlots.SetActive(false);
        invCraftPlayer.SetActive(false);
        invCraftTable.SetActive(false);
        invFurnace.SetActive(false);
        invCauldron.SetActive(false);

        invCrafting.SetActive(true);
        invAnvil.SetActive(true);
        invColoringBlock.SetActive(false);
        invChest.SetActive(false);
        invPetInventory.SetActive(false);

        invPlayerTool.SetActive(true);
        invInventory.SetActive(true);
        invItemStore.SetActive(false);

        UICustomCursor.current.Locked = false;

        ToggleWindowBlur(true);
    }

    /// <summary>
    /// Coloring-block layout; it also swaps the recipe and creative book icons for the coloring
    /// index icon, which GameMode and KillGUI swap back.
    /// </summary>
    void ShowColoringBlock(BlockHit block)
    {
        ToggleQuickslot(true);
        ToggleInventory(true);
        Analytics.LogEvent("Show Coloring Block");

        this.coloringStorage.SendMessage("LoadData", block.location);

        hud.SetActive(false);
        quickSlotBar.SetActive(true);
        inventoryGameObject.SetActive(true);

        invPlayerTabs.SetActive(false);
        invPlayerSlots.SetActive(false);
        invCraftPlayer.SetActive(false);
        invCraftTable.SetActive(false);
        invFurnace.SetActive(false);
        invCauldron.SetActive(false);
        invAnvil.SetActive(false);
        invColoringBlock.SetActive(true);

        invChest.SetActive(false);
        invPetInventory.SetActive(false);

        invPlayerTool.SetActive(true);
        invInventory.SetActive(true);
        invCrafting.SetActive(true);
        invItemStore.SetActive(false);

        coloringIndexIcon.SetActive(true);
        if (recipeBookIcon != null) recipeBookIcon.SetActive(false);
        if (creativeBookIcon != null) creativeBookIcon.SetActive(false);

        UICustomCursor.current.Locked = false;

        ToggleWindowBlur(true);
    }

    /// <summary>
    /// With allowWindowBlur off, every blur is switched off whatever enable says, so the flag
    /// overrides all callers.
    /// </summary>
    public void ToggleWindowBlur(bool enable)
    {
        if (allowWindowBlur)
        {
            foreach (var bl in openWindowBlurs)
            {
                bl.enabled = enable;
            }
        }
        else
        {
            foreach (var bl in openWindowBlurs)
            {
                bl.enabled = false;
            }
        }
    }

    /// <summary>
    /// KillGUI turns the blur on, so it is switched off again here and the NPC quest panel appears
    /// without blur.
    /// </summary>
    public void ShowQuestPanelNPC()
    {
        KillGUI();
        ToggleWindowBlur(false);

        questNPCGameObject.SetActive(true);
    }

    public void ShowQuestPanel()
    {
        KillGUI();
        questGameObject.SetActive(true);
    }

    public void ShowAchievePanel()
    {
        KillGUI();
        achieveGameObject.SetActive(true);
    }

    /// <summary>
    /// After showing the stats panel, a CollectStats message goes to the components on this object
    /// so they can fill it.
    /// </summary>
    void ShowStatsPanel()
    {
        KillGUI();
        Analytics.LogEvent("Show Stats");

        statsGameObject.SetActive(true);
        this.SendMessage("CollectStats", SendMessageOptions.DontRequireReceiver);
    }

    void ShowPlayerStatisticPanel()
    {
        KillGUI();
        Analytics.LogEvent("Show Playerstats");

        playerStatisticGameObject.SetActive(true);
    }

    void ShowFortunaWheelPanel()
    {
        KillGUI();
        Analytics.LogEvent("Show Fortuna Wheel");

        fortunaWheelPanel.SetActive(true);
        fortunaWheelObject.SetActive(true);
    }

    /// <summary>
    /// Opens only while the gift button is visible, so the hotkey cannot reach the gift window when
    /// no gift is offered.
    /// </summary>
    void ShowGiftPanel()
    {
        if (giftButton.activeInHierarchy)
        {
            KillGUI();
            Analytics.LogEvent("Show Gift");

            giftWindow.SetActive(true);
        }
    }

    void ShowCreativeBook()
    {
        KillGUI();
        creativeBookGo.SetActive(true);
        Analytics.LogEvent("Show Creative");
    }
    void ShowItemsStore()
    {
        if (!storeItemsGo.activeSelf)
        {
            storeItemsGo.SetActive(true);
        }
    }

    void CloseItemsStore()
    {
        if (storeItemsGo.activeSelf)
        {
            storeItemsGo.SetActive(false);
        }
    }

    public void ShowStoreNPC()
    {
        KillGUI();

        storeNPC.SetActive(true);
        Analytics.LogEvent("Show NPC Store");
    }

    /// <summary>
    /// Toggles the recipe book. The book type is chosen from the station panel that is active, so
    /// this check must come before KillGUI, which hides those panels. Crafting table or player
    /// crafting pick Standard, then furnace, cauldron, anvil and coloring, with Standard as the
    /// fallback. All checkboxes are cleared first, so only one ends up checked.
    /// </summary>
    void InitRecipeBook()
    {
        if (!recipeBookGo.activeInHierarchy)
        {
            recipeBookStandard.isChecked = false;
            recipeBookFurnace.isChecked = false;
            recipeBookCauldron.isChecked = false;
            recipeBookAnvil.isChecked = false;
            recipeBookColoring.isChecked = false;

            if (invCraftPlayer.activeInHierarchy || invCraftTable.activeInHierarchy)
            {
                recipeBookStandard.isChecked = true;
                ShowRecipeBookStandard();
            }
            else if (invFurnace.activeInHierarchy)
            {
                recipeBookFurnace.isChecked = true;
                ShowRecipeBookFurnace();
            }
            else if (invCauldron.activeInHierarchy)
            {
                recipeBookCauldron.isChecked = true;
                ShowRecipeBookCauldron();
            }
            else if (invAnvil.activeInHierarchy)
            {
                recipeBookAnvil.isChecked = true;
                ShowRecipeBookAnvil();
            }
            else if (invColoringBlock.activeInHierarchy)
            {
                recipeBookColoring.isChecked = true;
                ShowRecipeBookColoring();
            }
            else
            {
                recipeBookStandard.isChecked = true;
                ShowRecipeBookStandard();
            }

            KillGUI();
            recipeBookGo.SetActive(true);
        }
        else
        {
            CloseRecipeBook();
        }
    }


    void ShowRecipeBookStandard()
    {
        recipeBookManager.Set(RecipeBookManager.RecipeBookType.Standard);

        Analytics.LogEvent("Show Recipe Book");
    }

    void ShowRecipeBookFurnace()
    {
        recipeBookManager.Set(RecipeBookManager.RecipeBookType.Furnace);

        Analytics.LogEvent("Show Furnace Recipe Book");
    }

    void ShowRecipeBookCauldron()
    {
        recipeBookManager.Set(RecipeBookManager.RecipeBookType.Cauldron);

        Analytics.LogEvent("Show Cauldron Recipe Book");
    }

    void ShowRecipeBookAnvil()
    {
        recipeBookManager.Set(RecipeBookManager.RecipeBookType.Anvil);

        Analytics.LogEvent("Show Anvil Recipe Book");
    }

    void ShowRecipeBookColoring()
    {
        recipeBookManager.Set(RecipeBookManager.RecipeBookType.Coloring);

        Analytics.LogEvent("Show Coloring Table Recipe Book");
    }

    /// <summary>
    /// Closing the recipe book leaves every window, returning straight to play.
    /// </summary>
    void CloseRecipeBook()
    {
        GameMode();
    }

    /// <summary>
    /// Settings screen: KillGUI first, then the settings camera and its main button.
    /// </summary>
    void MainSettings()
    {
        KillGUI();
        settingsCamera.gameObject.SetActive(true);

        mainSettingsButton.SetActive(true);

        Analytics.LogEvent("Show Settings");
    }

    /// <summary>
    /// World and bed lists share the teleportList container, which both methods turn on with their
    /// own list.
    /// </summary>
    public void ShowWorldList()
    {
        KillGUI();
        worldList.SetActive(true);
        teleportList.SetActive(true);

        Analytics.LogEvent("Show World teleport");
    }

    public void ShowBedList()
    {
        KillGUI();
        bedList.SetActive(true);
        teleportList.SetActive(true);

        Analytics.LogEvent("Show Bed teleport");
    }

    public void ShowMogaWindow()
    {
        StartCoroutine(_ShowMogaWindow());
    }

    /// <summary>
    /// Waits one second before showing the window, so it opens on top of whatever UI was shown
    /// before.
    /// </summary>
    IEnumerator _ShowMogaWindow()
    {
        yield return new WaitForSeconds(1);

        KillGUI();
        mogaWindow.SetActive(true);
    }

    /// <summary>
    /// Shows the death panel with the given message, or the localised default when it is null or
    /// empty, then fades the screen to black over 2 seconds.
    /// </summary>
    void DiePanel(string msg)
    {
        KillGUI();

        bool hasRewards = false;

        if (!hasRewards)
        {
            nonRewardedDieLabel.text = !string.IsNullOrEmpty(msg) ? msg : "You DIED!!!".UI();
            nonRewardedDiePanel.SetActive(true);
        }
        else
        {
            rewardedDiePanel.SetActive(true);
        }

        dieGameObject.SetActive(true);
        FadeDie.DoFade(Color.black, 2);
    }

    /// <summary>
    /// Points the death panel button and its cancel key at ExitToMenuWithoutSaving and relabels it,
    /// so leaving after death returns to the menu without saving.
    /// </summary>
    void OverrideDiePanelButton()
    {
        nonRewardedDiePanelButton.target = this.gameObject;
        nonRewardedDiePanelButton.functionName = "ExitToMenuWithoutSaving";
        nonRewardedDiePanelButtonKey.cancelFunction = "ExitToMenuWithoutSaving";
        nonRewardedDiePanelButtonLabel.text = "Main Menu".UI();
    }

    public void ShowPicture()
    {
        KillGUI();
        pictureWindow.SetActive(true);
        Analytics.LogEvent("Show Picture");
    }

    public void ShowPurchaseDiamond()
    {
    }

    /// <summary>
    /// Only posts a two-second red "Not enough Diamonds" message; no window is opened.
    /// </summary>
    public void ShowMoreDiamond()
    {
        var notify = new Notify.TimedMessage(
            "Not enough Diamonds".UI(),
            Color.red, 2);
        notify.Send();
    }

    /// <summary>
    /// Clears UIAutoButtonKey.currentDefault before activating the confirmation window, so the
    /// window's own buttons can take keyboard focus.
    /// </summary>
    public void ShowVerifyPurchase(GameObject reference, InvGameItem offerItem, InvGameItem askItem, string desc)
    {
        UIAutoButtonKey.currentDefault = null;

        verifyPurchaseWindow.gameObject.SetActive(true);
        verifyPurchaseWindow.Activate(reference, offerItem, askItem, desc);
    }

    /// <summary>
    /// Convenience overload that takes the offer and ask items from the experiment; a null
    /// experiment opens nothing.
    /// </summary>
    public void ShowVerifyPurchase(ItemExperiment experiment, string desc)
    {
        if (experiment != null)
        {
            ShowVerifyPurchase(experiment.gameObject, experiment.OfferItem, experiment.AskItem, desc);
        }
    }

    public void CloseVerifyPurchase()
    {
        verifyPurchaseWindow.gameObject.SetActive(false);
    }

    public void ShowPurchaseItem(string sku)
    {
        KillGUI();
        purchaseItemWindow.SetActive(true);
        Analytics.LogEvent("Show Purchase Item");
    }

    /// <summary>
    /// The bed, pet, sign and coupon dialogs share one window; each enables exactly one of the four
    /// UIButtonMessage handlers, so the submit goes to the handler for the current dialog.
    /// </summary>
    public void ShowBedNamePanel()
    {
        KillGUI();
        petNameTitle.text = "Enter spawn point name".UI();
        bedNameMessage.enabled = true;
        petNameMessage.enabled = false;
        couponMessage.enabled = false;
        signMessage.enabled = false;
        inputPanel.SetActive(true);
        inputPanelSign.SetActive(false);
        petNameWindow.SetActive(true);
        Analytics.LogEvent("Show Bed Name");
    }

    /// <summary>
    /// Pre-fills the field with the current pet's name.
    /// </summary>
    public void ShowPetNamePanel()
    {
        KillGUI();
        petNameTitle.text = "Please enter pet name".UI();
        petNameWindowLabel.text = PetNames.GetPetName(PetNames.current);
        bedNameMessage.enabled = false;
        petNameMessage.enabled = true;
        couponMessage.enabled = false;
        signMessage.enabled = false;
        inputPanel.SetActive(true);
        inputPanelSign.SetActive(false);
        petNameWindow.SetActive(true);
        Analytics.LogEvent("Show Pet Name");
    }

    /// <summary>
    /// The sign and its position are handed to signNames for the sign handler, and the sign dialog
    /// uses inputPanelSign instead of the single-line inputPanel.
    /// </summary>
    public void ShowSignNamePanel(Sign sign, Blocksters.MathLib.Vector3i position)
    {
        KillGUI();
        petNameTitle.text = "Please enter sign message".UI();
        signNames.currentSign = sign;
        signNames.currentSignPosition = position;
        signTextWindowLabel.text = sign.text.text;
        bedNameMessage.enabled = false;
        petNameMessage.enabled = false;
        couponMessage.enabled = false;
        signMessage.enabled = true;
        inputPanel.SetActive(false);
        inputPanelSign.SetActive(true);
        petNameWindow.SetActive(true);
        Analytics.LogEvent("Show Sign Name");
    }

    /// <summary>
    /// Pet inventory layout. The pet storage and equipment views are reassigned and refreshed only
    /// when they point at different objects, so reopening the same pet keeps the existing view. The
    /// locked-rows helper gets the storage as InventoryStorage and the PetExperience found on the
    /// storage's parent.
    /// </summary>
    public void ShowPetInventoryDialog(ItemStorage storage, PetEquipmentStorage petEquipment)
    {
        ToggleQuickslot(true);
        UICamera.ClearHighlights();
        ToggleInventory(true);
        Analytics.LogEvent("Show Pet Inventory");

        hud.SetActive(false);
        quickSlotBar.SetActive(true);
        inventoryGameObject.SetActive(true);

        invPlayerTabs.SetActive(false);
        invPlayerTool.SetActive(false);
        invCraftPlayer.SetActive(false);
        invFurnace.SetActive(false);
        invChest.SetActive(false);
        invCraftTable.SetActive(false);
        invFurnace.SetActive(false);

        invInventory.SetActive(true);
        invCrafting.SetActive(false);
        invItemStore.SetActive(false);

        invPlayerSlots.SetActive(false);
        invCauldron.SetActive(false);
        invAnvil.SetActive(false);
        invColoringBlock.SetActive(false);

        ToggleWindowBlur(true);

        UIItemStorage uiStorage = invPetStorage.GetComponent<UIItemStorage>();
        if (uiStorage.storage != storage)
        {
            uiStorage.storage = storage;
            uiStorage.Refresh();

            petLockedRows.storage = storage as InventoryStorage;
            petLockedRows.petXp = storage.transform.parent.GetComponent<PetExperience>();
        }

        UIPetEquipmentStorage uiPetEquipment = invPetEquipmentStorage.GetComponent<UIPetEquipmentStorage>();
        if (uiPetEquipment.storage != petEquipment)
        {
            uiPetEquipment.storage = petEquipment;
            uiPetEquipment.Refresh();
        }

        invPetInventory.SetActive(true);
        UICustomCursor.current.Locked = false;
    }

    /// <summary>
    /// Reuses the name window with an empty field and the coupon handler enabled.
    /// </summary>
    public void ShowRedeemCoupon()
    {
        KillGUI();
        petNameTitle.text = "Enter Coupon Code".UI();
        petNameWindowLabel.text = string.Empty;
        bedNameMessage.enabled = false;
        petNameMessage.enabled = false;
        couponMessage.enabled = true;
        signMessage.enabled = false;
        inputPanel.SetActive(true);
        inputPanelSign.SetActive(false);
        petNameWindow.SetActive(true);
    }

    public void OpenMessageWindow()
    {
        messageWindow.gameObject.SetActive(true);
    }

    public void CloseMessageWindow()
    {
        messageWindow.gameObject.SetActive(false);
    }

    /// <summary>
    /// Keeps only numeric characters and inserts a dash before every third digit after the first
    /// group; "12345678" becomes "123-456-78". The windows close first, and validation starts only
    /// if at least one digit remained.
    /// </summary>
    public void RedeemCoupon()
    {
        var sb = new StringBuilder();
        int digits = 0;
        foreach (var c in couponCode.text)
        {
            if (char.IsNumber(c))
            {
                if (digits > 0 && digits%3 == 0)
                {
                    sb.Append('-');
                }
                digits++;
                sb.Append(c);
            }
        }
        couponCodeText = sb.ToString();

        GameMode();

        if (!string.IsNullOrEmpty(couponCodeText))
        {
            StartCoroutine(ValidateCoupon());
        }
    }

    /// <summary>
    /// Posts the code to the coupon server (a WWW with post data sends a POST) and waits for the
    /// reply. An empty body or an amount of 0 or less shows the failure dialog; a positive amount
    /// is awarded through DiamondManager and confirmed in the message window, whose OK button
    /// returns to play.
    /// </summary>
    private IEnumerator ValidateCoupon()
    {
        string url = couponServer + "/api/diamond/" + couponCodeText + "/redeem";
        Debug.Log("COUPON: " + url);
        var headers = new Dictionary<string, string>();
        headers["Accept"] = "application/json";
        headers["Content-Type"] = "application/json";
        var www = new WWW(url, new byte[1], headers);
        yield return www;

        // Closes whatever was opened while the request was pending before showing the result.
        KillGUI();

        string text = www.text;
        Debug.Log("COUPON: " + text);
        if (!string.IsNullOrEmpty(text))
        {
            var dictionary = (Dictionary<string, object>) Json.Deserialize(www.text);
            // MiniJSON returns whole numbers as long, so the value is converted, not unboxed.
            var amount = Convert.ToInt32(dictionary["amount"]);
            Debug.Log("COUPON: Award " + amount + " Diamonds");

            if (amount > 0)
            {
                DiamondManager.Award(amount);

                messageWindow.ok.visible = true;
                messageWindow.ok.text = "Ok".UI();
                messageWindow.ok.function = () => GameMode();

                messageWindow.message = "Awarded " + amount + " Diamonds!";
                messageWindow.messageLabel.pivot = UIWidget.Pivot.Center;
                OpenMessageWindow();
            }
            else
            {
                CouponFailure();
            }
        }
        else
        {
            CouponFailure();
        }
    }

    /// <summary>
    /// Failure dialog: the accept button, labelled Cancel, returns to play, and the cancel button,
    /// labelled Get More, calls ShowPurchaseDiamond.
    /// </summary>
    private void CouponFailure()
    {
        messageWindow.accept.visible = true;
        messageWindow.accept.text = "Cancel".UI();
        messageWindow.accept.function = () => GameMode();
        messageWindow.cancel.visible = true;
        messageWindow.cancel.text = "Get More".UI();
        messageWindow.cancel.function = () => ShowPurchaseDiamond();

        messageWindow.message =
            "Coupon already redeemed.\n\nWould you like to purchase more Diamonds?".UI();
        messageWindow.messageLabel.pivot = UIWidget.Pivot.Left;
        OpenMessageWindow();
    }

    /// <summary>
    /// Leaves every window and returns to play: HUD, quick bar and GUI camera are on, the quick
    /// slot keys and blur are off, the cursor is hidden and locked, and the player motor is
    /// re-enabled unless mounted. A remembered chest is sent CloseChest.
    /// </summary>
    public void GameMode()
    {
        // Item store memory: opening a station layout hides invItemStore, so on close the saved
        // state is restored; otherwise the current visibility is saved. Example: store open in the
        // player inventory, then a furnace is opened and closed: storeOpened is true, so the store
        // reappears.
        if (invFurnace.activeSelf || invCauldron.activeSelf || invAnvil.activeSelf || invColoringBlock.activeSelf || invCraftTable.activeSelf)
        {
            invItemStore.SetActive(storeOpened);
        }
        else
        {
            storeOpened = invItemStore.activeSelf;
        }

        mogaWindow.SetActive(false);
        pictureWindow.SetActive(false);
        creativeBookGo.SetActive(false);
        recipeBookGo.SetActive(false);
        petNameWindow.SetActive(false);
        inventoryGameObject.SetActive(false);
        questGameObject.SetActive(false);
        questNPCGameObject.SetActive(false);
        achieveGameObject.SetActive(false);
        statsGameObject.SetActive(false);
        settingsCamera.gameObject.SetActive(false);
        dieGameObject.SetActive(false);
        mainSettingsButton.SetActive(false);
        teleportList.SetActive(false);
        worldList.SetActive(false);
        bedList.SetActive(false);
        playerStatisticGameObject.SetActive(false);
        fortunaWheelPanel.SetActive(false);
        fortunaWheelObject.SetActive(false);
        giftWindow.SetActive(false);
        pictureWindow.SetActive(false);
        purchaseDiamondWindow.SetActive(false);
        moreDiamondWindow.SetActive(false);
        purchaseRecipeItemWindow.SetActive(false);
        verifyPurchaseWindow.gameObject.SetActive(false);
        invFurnace.SetActive(false);
        invCauldron.SetActive(false);
        invColoringBlock.SetActive(false);
        coloringIndexIcon.SetActive(false);
        invPetInventory.SetActive(false);
        storeNPC.SetActive(false);
        invCrafting.SetActive(false);
        if (recipeBookIcon != null) recipeBookIcon.SetActive(true);
        if (creativeBookIcon != null) creativeBookIcon.SetActive(true);
        messageWindow.gameObject.SetActive(false);

        // Makes the next Update skip input, so the button that closed the window is not handled a
        // second time.
        didClose = true;

        ActivatePlayerController();

        guiCamera.gameObject.SetActive(true);
        guiCamera.enabled = true;
        guiCameraScript.enabled = true;
        hud.SetActive(true);
        quickSlotBar.SetActive(true);

        if (currentChest != null)
        {
            currentChest.SendMessage("CloseChest");
            currentChest = null;
        }

        ToggleQuickslot(false);
        ToggleInventory(false);

        ToggleWindowBlur(false);

        UICustomCursor.current.Visible = false;
        UICustomCursor.current.Locked = true;
    }

    /// <summary>
    /// Toggles the GUI camera for a clean view, only while no window is open, and switches blur
    /// off.
    /// </summary>
    public void HideGUI()
    {
        if (!isWindowOpen())
        {
            guiCamera.enabled = guiCamera.enabled ? false : true;
            ToggleWindowBlur(false);
        }
    }

    /// <summary>
    /// Hides every window and the HUD and disables the GUI camera, so the caller can then show one
    /// full-screen panel. It leaves the cursor unlocked, the blur on and didClose set. Unlike
    /// GameMode it restores the item store only for furnace and cauldron.
    /// </summary>
    public void KillGUI()
    {
        // Store item store visible(open) or not
        if (invFurnace.activeSelf || invCauldron.activeSelf)
        {
            invItemStore.SetActive(storeOpened);
        }
        else
        {
            storeOpened = invItemStore.activeSelf;
        }

        guiCamera.enabled = false;
        guiCameraScript.enabled = false;
        hud.SetActive(false);
        quickSlotBar.SetActive(false);
        mogaWindow.SetActive(false);
        pictureWindow.SetActive(false);
        creativeBookGo.SetActive(false);
        recipeBookGo.SetActive(false);
        petNameWindow.SetActive(false);
        inventoryGameObject.SetActive(false);
        questGameObject.SetActive(false);
        questNPCGameObject.SetActive(false);
        achieveGameObject.SetActive(false);
        statsGameObject.SetActive(false);
        settingsCamera.gameObject.SetActive(false);
        dieGameObject.SetActive(false);
        mainSettingsButton.SetActive(false);
        teleportList.SetActive(false);
        worldList.SetActive(false);
        bedList.SetActive(false);
        playerStatisticGameObject.SetActive(false);
        fortunaWheelPanel.SetActive(false);
        fortunaWheelObject.SetActive(false);
        giftWindow.SetActive(false);
        pictureWindow.SetActive(false);
        purchaseDiamondWindow.SetActive(false);
        moreDiamondWindow.SetActive(false);
        verifyPurchaseWindow.gameObject.SetActive(false);
        invFurnace.SetActive(false);
        invCauldron.SetActive(false);
        invColoringBlock.SetActive(false);
        coloringIndexIcon.SetActive(false);
        invPetInventory.SetActive(false);
        storeNPC.SetActive(false);
        if (recipeBookIcon != null) recipeBookIcon.SetActive(true);
        if (creativeBookIcon != null) creativeBookIcon.SetActive(true);
        messageWindow.gameObject.SetActive(false);
        UICustomCursor.current.Locked = false;
        ToggleWindowBlur(true);
        didClose = true;

        // After the disable and re-enable, the motor ends up enabled unless the player is mounted.
        motor.enabled = false;

        if (!PlayerMounted.isMounted)
        {
            motor.enabled = true;
        }
    }

    /// <summary>
    /// When focus changes and no window is open, a cursor that was left unlocked is hidden and
    /// locked again.
    /// </summary>
    void OnApplicationFocus(bool focusStatus)
    {
        if (!isWindowOpen())
        {
            if (!UICustomCursor.current.Locked)
            {
                UICustomCursor.current.Visible = false;
                UICustomCursor.current.Locked = true;
            }
        }
    }

    /// <summary>
    /// "Drag" turns on the touch-look components and turns off tilt steering; "Tilt" does the
    /// reverse; any other string changes nothing.
    /// </summary>
    public void Rotation(string type)
    {
        if (type == "Drag")
        {
            foreach (var tl in touchLook)
            {
                tl.enabled = true;
            }

            control.tiltRotation = false;
        }
        else if (type == "Tilt")
        {
            foreach (var tl in touchLook)
            {
                tl.enabled = false;
            }

            control.tiltRotation = true;
        }
    }

    /// <summary>
    /// Stores the current reading as the zero point that FixedUpdate subtracts from later readings.
    /// </summary>
    void CalibrateTilt()
    {
        control.tilt.calibrate = GetCurrentAcceleration();
    }

    /// <summary>
    /// The three exits differ only in saving and ending: this one skips saving and loads the Menu
    /// scene; ExitToMenu saves first; ExitToDesctop saves and quits the application.
    /// </summary>
    void ExitToMenuWithoutSaving()
    {
        StartCoroutine(MenuNotSavingExit());
    }

    void ExitToMenu()
    {
        StartCoroutine(MenuExit());
    }

    public void ExitToDesctop()
    {
        StartCoroutine(Exit());
    }

    /// <summary>
    /// Sends SaveCharacterData to the object tagged Player and its children.
    /// </summary>
    void SaveGame()
    {
        var owner = GameObject.FindWithTag("Player");
        owner.BroadcastMessage("SaveCharacterData");
    }

    /// <summary>
    /// Closes the UI before saving.
    /// </summary>
    void Save()
    {
        GameMode();
        SaveGame();
    }

    /// <summary>
    /// KillGUI and a one-second wait come before the level fade, so the UI is gone when the fade to
    /// Menu begins.
    /// </summary>
    IEnumerator MenuNotSavingExit()
    {
        KillGUI();
        yield return new WaitForSeconds(1f);
        LevelLoadFade.FadeAndLoadLevel("Menu", Color.black, 2, 2, progressBar);
    }

    IEnumerator MenuExit()
    {
        SaveGame();
        KillGUI();
        yield return new WaitForSeconds(1f);
        LevelLoadFade.FadeAndLoadLevel("Menu", Color.black, 2, 2, progressBar);
    }

    /// <summary>
    /// Input is blocked for the whole fade; the application quits two seconds after the fade
    /// starts.
    /// </summary>
    IEnumerator Exit()
    {
        SaveGame();
        KillGUI();
        allowInput = false;
        yield return new WaitForSeconds(1f);
        Fade.DoFade(Color.black, 2, 10, 5);
        yield return new WaitForSeconds(2f);
        Application.Quit();
    }

    /// <summary>
    /// These six handlers only log and open a store page through Application.OpenURL; nothing else
    /// in the game changes.
    /// </summary>
    void RateApp()
    {
        Debug.Log("Sending to Google Play for light", this);
        Application.OpenURL("market://details?id=YOUR_LITE_APP_ID");
    }

    void ByFull()
    {
        Debug.Log("Sending to Google Play for buy", this);
        Application.OpenURL("market://details?id=YOUR_APP_ID");
    }

    void RateAppAmazon()
    {
        Debug.Log("Sending to Amazon for light", this);
        Application.OpenURL("http://www.amazon.com/gp/mas/dl/android?p=YOUR_LITE_APP_ID");
    }

    void ByFullAmazon()
    {
        Debug.Log("Sending to Amazon for buy", this);
        Application.OpenURL("http://www.amazon.com/gp/mas/dl/android?p=YOUR_APP_ID");
    }

    void RateAppApple()
    {
        Debug.Log("Sending to Apple for light", this);
        Application.OpenURL("itms-apps://itunes.com/apps/YOUR_LITE_APP_NAME");
    }

    void ByFullApple()
    {
        Debug.Log("Sending to Amazon for buy", this);
        Application.OpenURL("itms-apps://itunes.com/apps/YOUR_APP_NAME");
    }

    /// <summary>
    /// While the control settings page is visible, moves the tilt indicator dot to show the
    /// calibrated tilt.
    /// </summary>
    void FixedUpdate()
    {
        if (controlPage == null)
        {
            //not loaded yet
            return;
        }

        if (controlPage.activeInHierarchy)
        {
            var accelerometer = GetCurrentAcceleration();

            // Displacement from the calibration point is scaled by the sensitivity, z is dropped,
            // and anything longer than 1 is normalised, so the dot stays within a 100-unit radius.
            var displace = (accelerometer - control.tilt.calibrate)* control.tilt.sensitivity;
            displace.z = 0;
            if (displace.sqrMagnitude > 1)
            {
                displace.Normalize();
            }

            // Axes are swapped: displace (0.5, 0.2) puts the dot at (-20, 50), and an oversized
            // (3, 4) is normalised to (0.6, 0.8), giving (-80, 60).
            var pos = new Vector3(-displace.y*100, displace.x*100, tiltDot.transform.localPosition.z);
            tiltDot.transform.localPosition = pos;
        }
    }

    /// <summary>
    /// On desktop and editor platforms the accelerometer is emulated from the cursor: x = cursor y
    /// / screen height, y = 1 - cursor x / screen width, z = 0, so a centred cursor reads (0.5,
    /// 0.5, 0). Other platforms return Input.acceleration.
    /// </summary>
    private Vector3 GetCurrentAcceleration()
    {
        if (Application.platform == RuntimePlatform.FlashPlayer ||
            Application.platform == RuntimePlatform.LinuxPlayer ||
            Application.platform == RuntimePlatform.NaCl ||
            Application.platform == RuntimePlatform.OSXEditor ||
            Application.platform == RuntimePlatform.OSXPlayer ||
            Application.platform == RuntimePlatform.WindowsEditor ||
            Application.platform == RuntimePlatform.WindowsPlayer)
        {
            var mousePosition = (Vector3) UICustomCursor.current.Position;
            return new Vector3(
                (mousePosition.y/Screen.height),
                1f - (mousePosition.x/Screen.width));
        }
        return Input.acceleration;
    }

    /// <summary>
    /// Publishes the singleton, clears the UI selection, and after one frame hides the inventory
    /// root. It also gives Digger its drop table from the object tagged DiamondMineDrop, which must
    /// exist in the scene.
    /// </summary>
    IEnumerator Start()
    {
        Instance = this;

        UICamera.selectedObject = null;
        yield return new WaitForEndOfFrame();
        inventoryGameObject.SetActive(false);

        Digger.dropChance = GameObject.FindWithTag("DiamondMineDrop").GetComponent<ItemDropLoot>();
    }
}
