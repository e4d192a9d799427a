/*
 * Holds a store's item list and scales each item's asking count by a cost modifier.
 */
using UnityEngine;
using System.Collections.Generic;

using Blocksters.DataServer;

public class NPCStore : MonoBehaviour
{
    List<StoreInventory.Item> items;

    public void SetItems( List<StoreInventory.Item> _items, float costModifier )
    {
        items = _items;
        foreach( var item in items ) {
            // For example, count 3 with modifier 0.1 gives 0.3, which rounds to 0 and is raised to
            // 1. The passed items are changed in place.
            item.ask.count = Mathf.Max( Mathf.RoundToInt( item.ask.count * costModifier ), 1 );
        }
    }
    
    public List<StoreInventory.Item> GetItems()
    {
        return items;
    }
}
