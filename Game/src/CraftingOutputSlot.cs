using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows what the crafting grid makes. The grid is the storage's slots, row by row, columns wide.
/// Taking the result uses up the recipe's count from each filled cell; nothing can be put here.
/// </summary>
public class CraftingOutputSlot : UIItemSlot
{
    public ItemStorage storage;
    public RecipeManager recipes;
    public int columns = 3;

    protected Recipe match;

    public override InvGameItem observedItem
    {
        get { return match != null ? match.result : null; }
    }

    public override InvGameItem Replace(InvGameItem item)
    {
        if (item != null || match == null) return item;
        InvGameItem result = match.result;
        Consume(match);
        return result;
    }

    public override void Start()
    {
        foreach (ItemSlot slot in storage)
        {
            slot.OnItemChange += OnGridChanged;
        }
        OnGridChanged(null);
    }

    protected virtual void OnGridChanged(ItemSlot slot)
    {
        match = Search(storage.size);
        UpdateItem();
    }

    /// <summary>
    /// Looks up the recipe made by the first cells slots of the storage.
    /// </summary>
    protected Recipe Search(int cells)
    {
        Recipe grid = new Recipe { ingredients = new InvGameItem[(cells + columns - 1) / columns, columns] };
        for (int i = 0; i < cells; i++)
        {
            grid.ingredients[i / columns, i % columns] = storage[i].item;
        }
        return recipes.search(grid) as Recipe;
    }

    /// <summary>
    /// The recipe's filled cells and the grid's filled slots line up in row order.
    /// </summary>
    protected void Consume(Recipe recipe)
    {
        var needed = new List<InvGameItem>();
        foreach (InvGameItem item in recipe.ingredients)
        {
            if (item != null) needed.Add(item);
        }
        int i = 0;
        foreach (ItemSlot slot in storage)
        {
            if (slot.item != null && i < needed.Count)
            {
                slot.item.count -= Used(slot.item, needed[i++]);
            }
        }
    }

    protected virtual int Used(InvGameItem have, InvGameItem need)
    {
        return need.count;
    }

    public override bool CanTake(InvGameItem item) { return false; }

    public override bool CanAccept(InvGameItem item) { return false; }

    /// <summary>
    /// The result is only ever taken whole.
    /// </summary>
    public override void OnDrag(Vector2 delta)
    {
        totalDrag += delta.sqrMagnitude;
        if (enabled && totalDrag >= 50f)
        {
            GrabAll();
        }
    }

    public override void DragHalf() { GrabAll(); }

    public override void DragOne() { GrabAll(); }
}
