using System;
using UnityEngine;
using Blocksters.MathLib;

/// <summary>
/// Output of a furnace or cauldron. While the input slots make a timed recipe and the output can
/// take its result, one result is made each time the recipe's minutes pass since start, counted in
/// real time, so work goes on while the window is closed. An idle station keeps start at its
/// default value. The storage is a FurnaceItemStorage loaded at location.
/// </summary>
public class CraftingOutputSlotSpeedUp : CraftingOutputSlot
{
    public static Vector3i location;

    /// <summary>
    /// Names the PlayerPrefs key, world name plus this, that holds when the inputs run out (read
    /// by DeviceNotificationManager); empty writes none.
    /// </summary>
    public string notification = "Furnace";
    public UIFilledSprite progress;

    bool busy;
    float nextCheck;
    string lastFinish;

    FurnaceItemStorage furnace { get { return (FurnaceItemStorage)storage; } }

    protected virtual int cells { get { return storage.size; } }

    protected virtual DateTime start
    {
        get { return furnace.start; }
        set { furnace.start = value; }
    }

    protected virtual InvGameItem output
    {
        get { return furnace.output; }
        set { furnace.output = value; }
    }

    protected virtual void Load()
    {
        furnace.LoadData(location);
    }

    public override InvGameItem observedItem
    {
        get { return output; }
    }

    public override InvGameItem Replace(InvGameItem item)
    {
        if (item != null) return item;
        InvGameItem taken = output;
        output = null;
        Calculate();
        return taken;
    }

    void OnEnable()
    {
        CalculateDrop();
    }

    void Update()
    {
        if (Time.time >= nextCheck)
        {
            nextCheck = Time.time + 1f;
            Calculate();
        }
    }

    protected override void OnGridChanged(ItemSlot slot)
    {
        Calculate();
    }

    /// <summary>
    /// Loads the station at location and brings its output up to now.
    /// </summary>
    public void CalculateDrop()
    {
        busy = true;
        Load();
        busy = false;
        Calculate();
    }

    bool Fits(InvGameItem result)
    {
        InvGameItem current = output;
        return current == null || (current.baseItemID == result.baseItemID && current.data == result.data);
    }

    protected void Calculate()
    {
        if (busy) return;
        busy = true;
        DateTime now = DateTime.Now;
        Recipe recipe = Search(cells);
        if (recipe != null && Fits(recipe.result) && start == default(DateTime))
        {
            start = now;
        }
        while (recipe != null && Fits(recipe.result) && now >= start.AddMinutes(recipe.minutes))
        {
            start = start.AddMinutes(recipe.minutes);
            Consume(recipe);
            InvGameItem current = output;
            if (current == null) current = recipe.result;
            else current.count += recipe.result.count;
            output = current;
            recipe = Search(cells);
        }
        bool working = recipe != null && Fits(recipe.result);
        if (!working && start != default(DateTime))
        {
            start = default(DateTime);
        }
        if (progress != null)
        {
            progress.fillAmount = working ? (float)((now - start).TotalMinutes / recipe.minutes) : 0f;
        }
        string finish = working ? start.AddMinutes(recipe.minutes * Batches(recipe)).ToString("o") : null;
        if (!string.IsNullOrEmpty(notification) && finish != lastFinish)
        {
            lastFinish = finish;
            string key = WorldManager.loadedWorldName + notification;
            if (finish != null) PlayerPrefs.SetString(key, finish);
            else PlayerPrefs.DeleteKey(key);
        }
        busy = false;
        UpdateItem();
    }

    /// <summary>
    /// How many times the inputs hold the recipe.
    /// </summary>
    int Batches(Recipe recipe)
    {
        int batches = int.MaxValue, i = 0;
        foreach (InvGameItem need in recipe.ingredients)
        {
            if (need == null) continue;
            while (storage[i].item == null) i++;
            batches = Math.Min(batches, storage[i++].item.count / need.count);
        }
        return batches;
    }
}
