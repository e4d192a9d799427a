/*
 * Sets the max of the IntPreference on this object from the terrain material's atlases. It uses
 * ifSpec when both normal and specular atlases exist and ifNormal when only the normal atlas
 * exists; otherwise max is left unchanged.
 */
using UnityEngine;


public class TerrainQualityCheck : MonoBehaviour 
{
	public Material terrainMat;
	public int ifSpec;
	public int ifNormal;

	IntPreference pref;

	void Awake()
	{
		pref = gameObject.GetComponent<IntPreference>();

		if (terrainMat != null)
		{
			if (terrainMat.GetTexture("_NormalAtlas") != null && terrainMat.GetTexture("_SpecAtlas") != null)
			{
				pref.max = ifSpec;
			}
			else if (terrainMat.GetTexture("_NormalAtlas") != null && terrainMat.GetTexture("_SpecAtlas") == null)
			{
				pref.max = ifNormal;
			}
		}
	}
}
