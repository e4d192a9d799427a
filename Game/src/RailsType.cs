/*
 * Marks a spawned rail piece with its kind and, for T-junctions, keeps the switch direction in the
 * block's data value. A click flips the junction between Left and Right, writes data 6 or 5 into
 * the world and plays the matching animation. At start, a junction whose block already holds 6,
 * but which is not the left-facing prefab, replaces itself with tRailsLeft and registers that
 * piece with the parent Rails.
 */
using System;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Xml.Schema;

using UnityEngine;
using com.quavarex;

using Blocksters.MathLib;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain.renderer;

public class RailsType : MonoBehaviour
{
	private AudioSource sound;
	private Animation animation;
	private IWorld world;
	private Block block;
	public GameObject tRailsLeft;
	private GameObject tRails;
	public enum Type{RailsDefault, Rails90, RailsT, RailsUP, RailsX, RailsSpeedUp};
	/// <summary>
	/// Straight is an alias with the same value as Left, so the two compare equal.
	/// </summary>
	public enum TRails{Left, Right, Straight = Left};
	public Type type;
	public TRails tRailsType;

	void Awake()
	{
		world = MasterDatabase.instance.terrain.world;
	}

	void Start()
	{
		// Every kind other than a T-junction skips the lookups and the swap below.
		if(type != Type.RailsT)
		{
			return;
		}
		block = world[Current(transform.position)];
		sound = gameObject.GetComponent<AudioSource>();
		animation = gameObject.GetComponent<Animation>();
		if(block.data == 6 && tRailsType != TRails.Left)
		{
			tRails = (GameObject) Instantiate(tRailsLeft, transform.position, transform.rotation);
			tRails.transform.parent = transform.parent;
			// The parent must carry Rails; recording the new piece there means a later Refresh
			// destroys it rather than this destroyed object.
			transform.parent.GetComponent<Rails>().currentRail = tRails;
			Destroy(gameObject);
		}
	}
    
	void SetLeft()
	{
		// Keeps the block type and stores 6 for left, or 5 for right, which is the value Start
		// reads back to restore the left-facing piece.
		world[Current(transform.position)] =  new Block(block.type, 6);
		if(animation != null)
		{
			animation.Play("Left");
		}
		tRailsType = TRails.Left;
		
	}

	void SetRight()
	{
		world[Current(transform.position)] = new Block(block.type, 5);
		if(animation != null)
		{
			animation.Play("Right");
		}
		tRailsType = TRails.Right;
	}

	private void OnClick()
	{
		if (!NGUITools.mute && sound != null)
		{
			sound.Play();
		}
		if(tRailsType == TRails.Right)
		{
			SetLeft(); 
		}
		else if(tRailsType == TRails.Left)
		{
			SetRight();
		}
		
	}
	
	private Vector3i Current(Vector3 pos) 
	{
        return Vector3i.Floor(pos);
    }

}
