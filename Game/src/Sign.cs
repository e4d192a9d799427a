/*
 * Shows a sign's text and colour, keyed by the block cell the sign stands in. Start records the
 * cell, subscribes to Brush.OnPaint and loads the text from SignNames at the end of the frame. The
 * first load and every paint event for this cell recolour the label from the block's data a tenth
 * of a second later.
 */
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Xml.Schema;

using UnityEngine;
using com.quavarex;

using Blocksters.MathLib;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain.renderer;

public class Sign : MonoBehaviour
{
	public UILabel text;
	private Vector3i currentPosition;

    void Start ()
    {
		currentPosition = Current(transform.position);
		StartCoroutine(Load());
		Brush.OnPaint += Repaint;
    }

    void OnDisable ()
    {
        // Pairs with the subscription in Start, so a disabled sign no longer reacts to paint
        // events.
        Brush.OnPaint -= Repaint;
    }


	void OnClick()
	{
		Inventory inventory = Inventory.Instance;
		inventory.ShowSignNamePanel(this, currentPosition);
	}

	public void ChangeText(string t)
	{
		text.text = t;
	}

	public IEnumerator Load()
	{
		yield return new WaitForEndOfFrame();
		if (SignNames.signs.Count > 0)
		{
			// Every stored entry for this cell is applied in list order, so with duplicates the
			// last one wins.
			foreach (SignNames.SignData signs in SignNames.signs)
			{
				if (signs.position == currentPosition) 
				{
					text.text =  signs.text;
				}
			}
		}
		Repaint(currentPosition);
	}

    void Repaint(Vector3i position)
    {
        StartCoroutine(Paint(position));
    }

	public IEnumerator Paint(Vector3i position)
    {
		yield return new WaitForSeconds(0.1f);
		// Paint events for other cells are ignored; the colour comes from the block's data value.
		if (currentPosition == position)
        {
			IWorld world = MasterDatabase.instance.world;
			Block block = world[currentPosition];
			text.color = RYBUtil.ToColor(block.data);
        }
    }
	private Vector3i Current(Vector3 pos) 
	{
        return Vector3i.Floor(pos);
    }


}
