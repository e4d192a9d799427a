/*
 * Holds two plain data types: a trail point with an up direction and a time, and an inspector
 * attribute that stores a type.
 */
using UnityEngine;
internal class TronTrailSection
{
	public Vector3 point;

	public Vector3 upDir;

	public float time;

	public TronTrailSection()
	{
	}

	public TronTrailSection(Vector3 p, float t)
	{
		point = p;
		time = t;
	}
}
public class BitMaskAttribute : PropertyAttribute
{
	public System.Type propType;

	public BitMaskAttribute(System.Type aType)
	{
		propType = aType;
	}
}
