/*
 * Switches the two side parts of a speed-up rail on or off; Rails calls one of these by message
 * name right after spawning the piece, according to which sides have a generator.
 */
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Xml.Schema;

using UnityEngine;
using com.quavarex;

using Blocksters.MathLib;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain.renderer;

public class RailsSpeedUp : MonoBehaviour
{
	public GameObject left;
	public GameObject right;

	public void ActiveLeft()
	{
		right.SetActive(false);
		left.SetActive(true);
	}

	public void ActiveRight()
	{
		right.SetActive(true);
		left.SetActive(false);
	}

	public void ActiveBoth()
	{
		right.SetActive(true);
		left.SetActive(true);
	}
}
