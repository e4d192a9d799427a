/*
 * PassItem stores an item, a colour and an optional number. A click shows them in the
 * RecipeItemDescription on the root object.
 */
using UnityEngine;

public class RecipeItemClick : MonoBehaviour
{
    InvGameItem item;
    Color       itemColor;
    NumberExperiment number;

    public void PassItem( InvGameItem item, Color itemColor, NumberExperiment number = null )
    {
        this.item = item;
        this.itemColor = itemColor;
        this.number = number;
    }

    public void OnClick()
    {
        // Clicks made before PassItem do nothing.
        if( item != null ) {
            var recipeDesc = transform.root.GetComponent<RecipeItemDescription>();
            recipeDesc.Initialize(item, itemColor, number);
        }
    }
}
