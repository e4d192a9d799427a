/*
 * Drives drag-and-drop of inventory items between UI slots from presses, clicks, drags and drops,
 * and draws the observed item's icon, name, count and durability bar. The item being carried, the
 * slot it came from and the touch that began the carry are static, so every slot shares one drag
 * at a time. A carry begins in GrabAll, OnDrag, DragHalf, DragOne or a long hold, and ends through
 * DropAll, DropOne, DropHalf, OnCancelDrag or DropItem, each of which finishes with ClearDrag once
 * the carried item is fully placed, returned or spawned in the world. Subclasses supply the slot
 * contents through observedItem and Replace.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.quavarex;
using com.quavarex.i18n;
using Blocksters.Terrain;
using Blocksters.Terrain.renderer;

/// <summary>
/// Base class for inventory item slots.
/// </summary>

public abstract class UIItemSlot : MonoBehaviour
{
    public UISprite icon;
	public UISlotColor slotColor;
    public UILabel label;
    public UILabel countLabel;
    public AudioClip grabSound;
    public AudioClip placeSound;
    public AudioClip errorSound;

    public MOBManagement mobList;

    public GameObject durabilityBar;
    public UIFilledSprite filledBar;
    public bool longHoldEnabled;

    /// <summary>
    /// Slot the current carry came from; DropAll swaps with it or sends the item back to it, and
    /// CanAccept reads it, so it must be set whenever this slot holds an item and CanAccept runs.
    /// </summary>
    protected static UIItemSlot dragOrigin;
    /// <summary>
    /// Touch or mouse state that began the carry; OnPress and OnClick compare it with the current
    /// touch to recognise a second finger.
    /// </summary>
    protected static UICamera.MouseOrTouch dragTouch;

    /// <summary>
    /// Running sum of squared drag deltas since the last release; OnDrag starts a carry only once
    /// it reaches 50.
    /// </summary>
    protected float totalDrag = 0f;

    private bool _selected = false;

    public bool selected
    {
        get
        {
            return _selected;
        }

        // Changing the value refreshes the visuals via UpdateItem; selecting also hands NGUI's
        // selected object to this slot, while deselecting leaves it unchanged.
        set
        {
            if (_selected != value)
            {
                _selected = value;
                if (value)
                    UICamera.selectedObject = gameObject;
                UpdateItem();
            }
        }
    }

    public event Action<UIItemSlot> OnClicked;

    /// <summary>
    /// Item currently carried on the cursor, shared by all slots; null means no drag is in
    /// progress.
    /// </summary>
    protected static InvGameItem mDraggedItem = null;
    /// <summary>
    /// Caches the label's initial text the first time UpdateItem runs, to use as the localized
    /// fallback while the slot is empty.
    /// </summary>
    private string mText = null;

    public static InvGameItem draggedItem { get { return mDraggedItem; } }

    public abstract InvGameItem observedItem { get; }

    /// <summary>
    /// A carry still active when any slot is disabled is dropped into the world through DropItem
    /// rather than left on the cursor.
    /// </summary>
    void OnDisable()
    {
        if (mDraggedItem != null)
        {
            DiscardAll();
        }
    }

    /// <summary>
    /// Puts the given item in the slot and returns whatever was there; passing null removes and
    /// returns the current item.
    /// </summary>
    public abstract InvGameItem Replace(InvGameItem item);

    protected virtual void ItemDragged(InvGameItem item) { }

    public virtual void Start() { }

    public static InvGameItem GetDraggedItem()
    {
        return mDraggedItem;
    }

    /// <summary>
    /// Started by name from OnPress and stopped by name there on release, so it grabs the whole
    /// stack only if the press lasts one second without a drag beginning.
    /// </summary>
    protected IEnumerator LongHold()
    {
        longHoldEnabled = true;
        // The press state is captured now so the check after the wait reads the same touch even if
        // dragTouch is replaced in the meantime.
        var _dragTouch = UIItemSlot.dragTouch;
        yield return new WaitForSeconds(1f);
        // Touch IDs at or below -100 are excluded, so the long hold never fires for them; OnDrag
        // clearing longHoldEnabled also cancels it.
        if (UICamera.currentTouchID > -100 && longHoldEnabled && observedItem != null && mDraggedItem == null && _dragTouch.pressed != null)
        {
            GrabAll();
        }
    }

    public virtual void OnPress(bool pressed)
    {
        if (!enabled)
            return;

        // Releasing resets the drag accumulator so the next press needs a fresh 50 of squared
        // movement before OnDrag picks anything up.
        if (!pressed)
        {
            totalDrag = 0f;
        }

        InvGameItem item = observedItem;

        // Move the custom cursor onto this slot when it is hidden
        if (!UICustomCursor.current.Visible && observedItem != null)
            UICustomCursor.SetPosition(this.gameObject);

        // Pressing an occupied slot with nothing carried only records the touch and origin; the
        // actual pickup happens later in LongHold, OnDrag or OnClick.
        if (pressed && mDraggedItem == null && item != null)
        {
            dragTouch = UICamera.currentTouch;
            dragOrigin = this;

            StartCoroutine("LongHold");
        }
        else
        {
            StopCoroutine("LongHold");
        }

        // A second finger (a different, non-negative touch) pressing an empty slot while something
        // is carried drops half the carried stack there.
        if (pressed && mDraggedItem != null && item == null && mDraggedItem.count > 0 && dragTouch != UICamera.currentTouch && UICamera.currentTouchID >= 0)
        {
            DropHalf();
        }

        // A second finger pressing an empty slot while the first finger still holds down the
        // origin slot moves half of the origin's stack here without ever carrying it.
        if (pressed && mDraggedItem == null && item == null && dragTouch != UICamera.currentTouch && dragOrigin != null && dragTouch != null && dragTouch.pressed)
        {
            SplitHalf(dragOrigin);
        }

        // Forget the touch once it is released so later presses are not mistaken for the original
        // one.
        if (!pressed && dragTouch == UICamera.currentTouch)
            dragTouch = null;
    }

    /// <summary>
    /// Places one item's worth of durability units from the carry into this slot; counts are
    /// measured in durability units, so the whole carry goes if it is no more than one item.
    /// </summary>
    private void DropOne()
    {
        // Dragged item should never be null here
        if (mDraggedItem == null)
            return;

        if (mDraggedItem.count <= mDraggedItem.baseItem.durability)
        {
            DropAll(); return;
        }

        // For example, if the carried item has durability 10 and count 25, this creates an item of
        // the carry's durability value, and TakeItem either merges it or places it in an empty
        // slot.
        InvGameItem item = InvDatabase.CreateItem(mDraggedItem.baseItem, mDraggedItem.data, mDraggedItem.durability);

        if (TakeItem(item))
        {
            mDraggedItem.count -= item.count;

            if (mDraggedItem.count == 0)
                ClearDrag();

            UpdateCursor();
        }
    }

    /// <summary>
    /// Moves half of another slot's stack straight into this one; the origin keeps the rest and is
    /// emptied through Replace(null) if it reaches zero.
    /// </summary>
    protected virtual void SplitHalf(UIItemSlot itemOrigin)
    {
        InvGameItem draggedItem = itemOrigin.observedItem;

        // Item slot should never be empty here
        if (draggedItem == null)
            return;

        // Integer halving rounds down, so a count of 5 moves 2; a count of 1 would give 0, so it
        // is raised to 1 and the whole item moves.
        int halfStackCount = draggedItem.count / 2;
        if (halfStackCount < 1 && draggedItem.count > 0)
            halfStackCount = 1;

        InvGameItem item = InvDatabase.CreateItem(draggedItem.baseItem, draggedItem.data, halfStackCount);

        if (TakeItem(item))
        {
            draggedItem.count -= halfStackCount;

            if (draggedItem.count == 0)
                itemOrigin.Replace(null);
        }
    }

    /// <summary>
    /// Places the carry's halfStack into this slot and subtracts it from the carry, ending the drag
    /// when nothing is left; if TakeItem refuses, the carry is unchanged.
    /// </summary>
    private void DropHalf()
    {
        // Dragged item should never be null here
        if (mDraggedItem == null)
            return;

        InvGameItem item = InvDatabase.CreateItem(mDraggedItem.baseItem, mDraggedItem.data, mDraggedItem.halfStack);

        if (TakeItem(item))
        {
            mDraggedItem.count -= item.count;

            if (mDraggedItem.count == 0)
                ClearDrag();

            UpdateCursor();
        }
    }

    /// <summary>
    /// Dispatches on the current touch ID first, then on held modifier keys, and finally falls back
    /// to dropping one item or a plain click; the order of the branches decides which action wins.
    /// </summary>
    public virtual void OnClick()
    {
        if (!enabled || !Inventory.allowInput) return;

        UICamera.MouseOrTouch click = UICamera.currentTouch;

        if(UICamera.currentTouchID < 0 )
            Debug.Log("clicked button "+UICamera.currentTouchID);

        // Occurs when a user starts dragging one item onto another
        if (mDraggedItem != null && dragTouch != null && dragTouch != click && mDraggedItem.count > 1 && UICamera.currentTouchID >= 0)
        {
            // A second finger tapping while a multi-item carry is active is ignored here because
            // OnPress has already handled it with DropHalf.
            return;
        }

        //Click without an item
        else if (mDraggedItem == null && UICamera.currentTouchID == -105)
        {
			OnLeftClick();
        }

        //Clicking with a dragged item should just drop it
        else if (mDraggedItem != null && UICamera.currentTouchID == -105)
        {
            DropAll();
        }

        //Drop or Grab All
        else if ((mDraggedItem == null && (UICamera.currentTouchID == -104 || UICamera.currentTouchID == -106 || UICamera.currentTouchID == -2)) ||
                (mDraggedItem != null && (UICamera.currentTouchID == -104 || UICamera.currentTouchID == -2)))
        {
            if (mDraggedItem == null)
                GrabAll();
            else
                DropAll();
        }

        //Drop or Grab Half
        else if ((mDraggedItem == null && (UICamera.currentTouchID == -103 || UICamera.currentTouchID == -3)) ||
                (mDraggedItem != null && (UICamera.currentTouchID == -103 || UICamera.currentTouchID == -3)))
        {
            if (mDraggedItem == null)
                DragHalf();
            else
                DropHalf();
        }

        //Drop or Grab One
        else if (mDraggedItem == null && UICamera.currentTouchID == -101)
        {
            DragOne();
        }
        else if (mDraggedItem != null && UICamera.currentTouchID == -101)
        {
            DropOne();
        }

        // Discard
        else if ((mDraggedItem == null && UICamera.currentTouchID == -102))
        {
           // Nothing to discard
        }
        else if ((mDraggedItem != null && UICamera.currentTouchID == -102))
        {
            // The discard is deferred to the end of the frame through _DiscardAll instead of
            // dropping the item immediately.
            StartCoroutine(_DiscardAll());
        }
		//Drop or Grab Half with left shift held
        else if ((mDraggedItem != null && Input.GetKey(KeyCode.LeftShift)))
        {
            // Modifier keys are read only when the touch ID matched none of the branches above.
            DropHalf();
        }
        else if ((mDraggedItem == null && Input.GetKey(KeyCode.LeftShift)))
        {
            DragHalf();
        }

        //Drop or Grab All with left control held
        else if ((mDraggedItem != null && Input.GetKey(KeyCode.LeftControl)))
        {
            DropAll();
        }
        else if ((mDraggedItem == null && Input.GetKey(KeyCode.LeftControl)))
        {
            GrabAll();
        }

        //Drop a single item, defaults action
        else if (mDraggedItem != null)
        {
            // With no ID or modifier match, a click while carrying places a single item's worth.
            DropOne();
        }
        else
        {
			OnLeftClick();
        }
    }

    /// <summary>
    /// Waits until the end of the frame, then drops whatever is being carried at that moment into
    /// the world.
    /// </summary>
    private IEnumerator _DiscardAll()
    {
        yield return new WaitForEndOfFrame();
        DiscardAll();
    }

    protected void DiscardAll()
    {
        DropItem(GetDraggedItem());
    }

    /// <summary>
    /// Raises OnClicked for listeners such as UISlotSelector and plays placeSound; subclasses
    /// override this for slot-specific click behaviour.
    /// </summary>
    public virtual void OnLeftClick()
    {
        if (OnClicked != null)
            OnClicked(this);
		NGUITools.PlaySound(placeSound);
    }

	/// <summary>
	/// Ends the carry after the item has left the inventory; ClearDrag also resets the cursor.
	/// </summary>
	public void DropOnDesktop()
	{
		ClearDrag();
	}

    /// <summary>
    /// Returns the carry to this slot, which is normally the drag origin; crafting output slots
    /// spawn it in the world instead, as does any slot whose TakeItem refuses it.
    /// </summary>
    public virtual void OnCancelDrag()
    {
        if (mDraggedItem == null)
            return;

        if (this is CraftingOutputSlot || this is CraftingOutputSlotSpeedUp)
        {
            DropWithoutCheckItem(mDraggedItem);

        }
        else if (!TakeItem(mDraggedItem))
        {
            DropWithoutCheckItem(mDraggedItem);
        }

        ClearDrag();
    }


    /// <summary>
    /// Spawns the item in the world in front of the inventory object's parent, and sends it back to
    /// its slot if that spot is blocked; items flagged requestDrop first ask for confirmation.
    /// </summary>
    public void DropItem(InvGameItem item)
    {
        if (item == null)
            return;

        GameObject inventoryGameObject = GameObject.FindWithTag("Inventory");
        InventoryCollector collector = inventoryGameObject.GetComponent<InventoryCollector>();
        // The inventory object's parent supplies both the position and the facing used for the
        // drop.
        Transform transform = inventoryGameObject.transform.parent;

        Vector3 dropDirection = transform.forward;
        // Flattening the facing keeps the drop horizontal; a forward of (0, 0.5, 0.866) becomes
        // (0, 0, 0.866) and normalizes to (0, 0, 1).
        dropDirection.y = 0f;
        dropDirection = dropDirection.normalized;
        Vector3 dropPosition = transform.position + dropDirection;
        // dropPosition is one unit ahead and dropPositionSecond two units ahead, so both cells
        // are tested for solids.
        Vector3 dropPositionSecond = dropPosition + dropDirection;
        // World cells are indexed by floored coordinates; if either cell ahead is solid, the item
        // goes back to its slot through OnCancelDrag.
        if (MasterDatabase.instance.terrain.world[Mathf.FloorToInt(dropPosition.x),
                                                                 Mathf.FloorToInt(dropPosition.y),
                                                                 Mathf.FloorToInt(dropPosition.z)].IsSolid ||
            MasterDatabase.instance.terrain.world[Mathf.FloorToInt(dropPositionSecond.x),
                                                                 Mathf.FloorToInt(dropPositionSecond.y),
                                                                 Mathf.FloorToInt(dropPositionSecond.z)].IsSolid) 
        {
            OnCancelDrag();
            
            return;
        }

        // The carry stays active while the confirmation window is open; only the Ok or Cancel
        // callback ends it.
        if (item.requestDrop)
        {
            Inventory inventory = Inventory.Instance;

            MessageWindowModifier mwm = inventory.messageWindow;

            mwm.accept.visible = true;
            mwm.accept.text = T.UI("Ok");
            // Ok spawns the item two units ahead, clears the carry and closes the window; the
            // delegate keeps the collector, position and item captured here.
            mwm.accept.function = delegate {
                collector.DropLoot(dropPositionSecond, item);

                DropOnDesktop();

                inventory.CloseMessageWindow();
            };

            mwm.cancel.visible = true;
            mwm.cancel.text = T.UI("Cancel");
            // Cancel puts the carry back in its slot through OnCancelDrag and closes the window.
            mwm.cancel.function = delegate {
                OnCancelDrag();

                inventory.CloseMessageWindow();
            };

            mwm.itemDisplay.visible = true;
            mwm.itemDisplay.item = item;
            mwm.itemDisplay.color = item.color;

            mwm.message = T.UI("Drop this item?");

            inventory.OpenMessageWindow();
        }
        else
        {
            if(item.name!="Diamond")
                collector.DropLoot(dropPositionSecond, item);

            DropOnDesktop();
        }
    }

    /// <summary>
    /// Spawns the item at the inventory parent's own position with no terrain or confirmation
    /// check; OnCancelDrag and the swap path in DropAll use it as a last resort.
    /// </summary>
    public void DropWithoutCheckItem(InvGameItem item)
    {
        if (item == null)
            return;

        GameObject inventoryGameObject = GameObject.FindWithTag("Inventory");
        InventoryCollector collector = inventoryGameObject.GetComponent<InventoryCollector>();
        Transform transform = inventoryGameObject.transform.parent;
        Vector3 dropPosition = transform.position;
        if (MasterDatabase.instance.terrain.world[Mathf.FloorToInt(dropPosition.x),
                                                                 Mathf.FloorToInt(dropPosition.y),
                                                                 Mathf.FloorToInt(dropPosition.z)].IsSolid)
        {
            dropPosition = transform.position;
        }
        collector.DropLoot(dropPosition, item);
        DropOnDesktop();
    }

    /// <summary>
    /// For an item waiting on the drop confirmation only the cursor sprite is cleared and the carry
    /// is kept for the message window; anything else is cancelled back to its slot.
    /// </summary>
    void OnDropOther(GameObject other)
    {
        if (mDraggedItem != null && mDraggedItem.requestDrop)
        {
            UICursor.Clear();
        } else
        {
            OnCancelDrag();
        }
    }

    public virtual void GrabAll()
    {
        InvGameItem item = observedItem;

        // placeSound plays whenever the slot holds an item, even if the early return below then
        // skips the grab.
        if (item != null)
            NGUITools.PlaySound(placeSound);

        if (mDraggedItem != null)
            return;

        if (item != null)
        {
            // Replace(null) empties the slot and returns its item, so the whole stack moves onto
            // the cursor.
            mDraggedItem = Replace(null);
            dragOrigin = this;
            dragTouch = UICamera.currentTouch;
            NGUITools.PlaySound(grabSound);
            UpdateCursor();
        }
    }

    /// <summary>
    /// Picks up the item once the accumulated squared movement reaches 50, for example a single
    /// delta of (5, 5); touch ID -1 takes the top stack, -3 takes half, and any other ID takes the
    /// whole slot.
    /// </summary>
    public virtual void OnDrag(Vector2 delta)
    {
        if (!enabled)
            return;

        totalDrag += delta.sqrMagnitude;
        if (totalDrag < 50f)
            return;
        // Movement beyond the threshold cancels a pending long hold so LongHold does not also
        // grab.
        longHoldEnabled = false;

        InvGameItem item = observedItem;

        if (mDraggedItem != null)
            return;

        if (item != null)
        {
            InvGameItem dragItem = null;
            // Splitting only makes sense for more than one stacked item; a single item always
            // moves whole through Replace(null).
            if (item.stackCount > 1)
            {
                // Left drag takes the top stack
                if (UICamera.currentTouchID == -1)
                {
                    dragItem = InvDatabase.CreateItem(item.baseItem, item.data, item.topStack);
                    item.count -= dragItem.count;
                    // Middle drag takes half
                }
                else if (UICamera.currentTouchID == -3)
                {
                    dragItem = InvDatabase.CreateItem(item.baseItem, item.data, item.halfStack);
                    item.count -= dragItem.count;
                }
                else
                {
                    dragItem = Replace(null);
                }
            }
            else
            {
                dragItem = Replace(null);
            }

            // The origin keeps any remainder of its count, so DropAll can later swap with it or
            // return the carry to it.
            mDraggedItem = dragItem;

            dragOrigin = this;
            dragTouch = UICamera.currentTouch;
            NGUITools.PlaySound(grabSound);
            UpdateCursor();
        }
    }

    /// <summary>
    /// Half grab
    /// </summary>

    public virtual void DragHalf()
    {
        // A single-item stack cannot be halved, so it falls through to DragOne and the top stack
        // is taken.
        InvGameItem item = observedItem;

        if (item != null)
        {
            if (item.stackCount == 1)
            {
                DragOne();
                return;
            }

            InvGameItem item2 = InvDatabase.CreateItem(item.baseItem, item.data, item.halfStack);
            item.count -= item2.count;

            mDraggedItem = item2;

            dragOrigin = this;
            dragTouch = UICamera.currentTouch;
            NGUITools.PlaySound(grabSound);
            UpdateCursor();
        }
    }
    /// <summary>
    /// Carries the observed item's topStack and leaves the rest of the count in this slot.
    /// </summary>
    public virtual void DragOne()
    {
        InvGameItem item = observedItem;

        if (item != null)
        {
            InvGameItem item2 = InvDatabase.CreateItem(item.baseItem, item.data, item.topStack);
            item.count -= item2.count;

            mDraggedItem = item2;

            dragOrigin = this;
            dragTouch = UICamera.currentTouch;
            NGUITools.PlaySound(grabSound);
            UpdateCursor();
        }
    }

    /// <summary>
    /// Places the carry here using the stored drag origin as the swap or return target.
    /// </summary>
    public void DropAll()
    {
        DropAll(dragOrigin);
    }

    /// <summary>
    /// NGUI passes the object that was dragged; its slot, if any, becomes the source for swapping
    /// or returning.
    /// </summary>
    public virtual void OnDrop(GameObject go)
    {
        if (go != null)
            DropAll(go.GetComponent<UIItemSlot>());
        else
            DropAll(null);
    }

    /// <summary>
    /// An item with a count of zero counts as empty, the same as no item at all.
    /// </summary>
    public bool IsEmpty()
    {
        InvGameItem item = observedItem;
        if (item == null)
            return true;
        return (item.count == 0);
    }

    /// <summary>
    /// An occupied slot accepts a carry only if the carry or the occupant holds whole items (count
    /// divisible by durability) or the origin slot is already empty; with durability 10, a carry of
    /// 7 onto 15 is refused, but onto 20 it is accepted.
    /// </summary>
    public virtual bool CanAccept(InvGameItem item)
    {
        InvGameItem oi = observedItem;

        if (oi != null)
            return item.count % item.durability == 0 || oi.count % oi.durability == 0 || dragOrigin.observedItem == null;

        return true;
    }

    public virtual bool CanTake(InvGameItem item)
    {
        // An empty slot takes any item, including null.
        if (IsEmpty())
            return true;

        if (item == null)
            return false;

        InvGameItem other = observedItem;
        // Stacking requires a matching base item and matching data value; a count or durability
        // difference is checked later in TakeItem.
        return other.baseItemID == item.baseItemID && other.data == item.data;
    }

    /// <summary>
    /// Returns true when the item was placed in an empty slot or merged by adding counts; on false
    /// the slot is untouched and the caller keeps the item.
    /// </summary>
    public bool TakeItem(InvGameItem item)
    {
        if (!CanTake(item))
            return false;

        if (IsEmpty())
        {
            Replace(item);
            return true;
        }

        InvGameItem oi = observedItem;
        if (oi.baseItemID == item.baseItemID && oi.data == item.data)
        {
            // Merging is limited to cases where one side holds only whole items, so at most one
            // partly used item ends up in the stack; with durability 10, 20 plus 7 merges to 27,
            // but 15 plus 7 is refused.
            if (oi.count % oi.durability == 0 || item.count % item.durability == 0)
            {
                oi.count += item.count;
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Clear the drag reference and set the mouse cursor back to normal.
    /// </summary>

    protected void ClearDrag()
    {
        // All three static drag fields are reset together, so no later press or click sees a stale
        // origin or touch.
        mDraggedItem = null;
        dragTouch = null;
        dragOrigin = null;
        UpdateCursor();
    }

    /// <summary>
    /// Tries, in order: send the carry back to the source if this slot refuses it, merge or place
    /// it here, swap it with this slot's item, return it to the source; without a source it only
    /// plays the error sound and keeps the carry.
    /// </summary>
    public virtual void DropAll(UIItemSlot source)
    {
        if (mDraggedItem == null)
            return;

        // Only when there is a source is the carry handed back and the drag cleared; otherwise the
        // carry stays on the cursor.
        if (!CanAccept(mDraggedItem))
        {
            if (source != null)
            {
                source.OnCancelDrag();
                ClearDrag();
                NGUITools.PlaySound(placeSound);
            }

            return;
        }

        InvGameItem item = observedItem;

        if (TakeItem(mDraggedItem))
        {
            ClearDrag();
            NGUITools.PlaySound(placeSound);
        }
        else if (source != null && source.CanTake(item) && CanAccept(mDraggedItem))
        {
            // The swap puts the carry here, then hands the previous occupant to the source; if the
            // source refuses it, the occupant is spawned in the world at the player.
            Replace(mDraggedItem);
            if (!source.TakeItem(item))
            {
                DropWithoutCheckItem(item);
            }
            ClearDrag();
            NGUITools.PlaySound(placeSound);
        }
        else if (source != null)
        {
            // If the swap is impossible, the carry goes back to its source through that slot's
            // OnCancelDrag.
            source.OnCancelDrag();
            ClearDrag();
            NGUITools.PlaySound(placeSound);
        }
        else
        {
            // Broken swap -- play error sound
            NGUITools.PlaySound(errorSound);
        }
    }

    /// <summary>
    /// Shows the carried item's icon, name and colour on the cursor, or clears the cursor when
    /// nothing is carried.
    /// </summary>
    protected void UpdateCursor()
    {
        if (mDraggedItem != null && mDraggedItem.baseItem != null)
        {
            UICursor.Set(mDraggedItem.baseItem.iconAtlas, mDraggedItem.baseItem.iconName, getItemName(mDraggedItem), mDraggedItem.color);
        }
        else
        {
            UICursor.Clear();
        }
    }

    /// <summary>
    /// Pairs with UnSubscribe; while subscribed, any count change on the item triggers UpdateItem.
    /// </summary>
    protected void Subscribe(InvGameItem item)
    {
        if (item != null)
            item.OnCountChange += OnItemCountChange;
    }

    protected void UnSubscribe(InvGameItem item)
    {
        if (item != null)
            item.OnCountChange -= OnItemCountChange;
    }

    void OnItemCountChange(InvGameItem item)
    {
        UpdateItem();
    }


    string getItemName(InvGameItem i)
    {
        return i == null ? null : i.itemName;
    }

    /// <summary>
    /// Empties the slot if its item has a count of zero or less, otherwise refreshes the label,
    /// icon, slot colour, durability bar and count label.
    /// </summary>
    public virtual void UpdateItem()
    {
        InvGameItem item = observedItem;

        // A non-positive count empties the slot through Replace(null), and nothing else is redrawn
        // in this call.
        if(item != null && item.count <= 0)
        {
            Replace(null);
            return;
        }

        InvBaseItem baseItem = item != null ? item.baseItem : null;

        if (label != null)
        {
            string itemName = getItemName(item);

            // The first call keeps the designer-set label text, which is shown localized whenever
            // the slot is empty.
            if (mText == null)
                mText = label.text;
            label.text = itemName != null ? itemName : T.ItemNames(mText);
        }

        if (icon != null)
        {
            if (baseItem == null || baseItem.iconAtlas == null)
            {
                icon.color = new Color(0f, 0f, 0f, 0f);
                icon.enabled = false;
            }
            else
            {
                icon.atlas = baseItem.iconAtlas;
                icon.spriteName = baseItem.iconName;

				// Items marked isRYB take their tint from their data value; all others use the
				// item's own colour.
				if (item.baseItem.isRYB)
					icon.color = RYBUtil.ToColor(item.data);
				else
					icon.color = item.color;
                icon.enabled = true;
            }
        }

		if(slotColor != null)
		{
			slotColor.OnPress(selected);
		}

        if(durabilityBar != null)
        {
            if(item != null)
            {
                int durability = item.baseItem.durability;

                if (durability > 1)
                {
                    // Durability units used by the top item; with durability 10, a count of 23
                    // gives (22 % 10) + 1 = 3, and a count of 20 gives 10.
                    int stackCount = ((item.count - 1) % durability) + 1;
                    float stackSizePercentage = stackCount / (float)durability;

                    // The bar is hidden when the top item is unused, as with a count of 20 and
                    // durability 10.
                    durabilityBar.SetActive(stackCount < durability);

                    filledBar.fillAmount = stackSizePercentage;

                    // 3 / 10 = 0.3 is not above 0.3, so that example shows red; above 0.6 is green
                    // and above 0.3 is yellow.
                    if (stackSizePercentage > 0.6f)
                        filledBar.color = Color.green;
                    else if (stackSizePercentage > 0.3f)
                        filledBar.color = Color.yellow;
                    else
                        filledBar.color = Color.red;
                }
                else
                {
                    durabilityBar.SetActive(false);
                }
            }
            else
            {
                durabilityBar.SetActive(false);
                if (countLabel != null)
                    countLabel.gameObject.SetActive(false);            
            }
        }

        if (countLabel != null)
        {
            if (item != null)
            {
                int stackCount = item.stackCount;

                // The count appears only for two or more stacked items; a value of zero or less
                // also logs a warning.
                if (stackCount > 1)
                {
                    countLabel.text = stackCount.ToString();
                    countLabel.gameObject.SetActive(true);
                }
                else
                {
                    if (stackCount <= 0)
                        Debug.LogWarning("ITEM SLOT: Count = "+stackCount);

                    countLabel.text = string.Empty;
                    countLabel.gameObject.SetActive(false);
                }
            }
            else
            {
                countLabel.gameObject.SetActive(false);
            }
        }
    }
}
