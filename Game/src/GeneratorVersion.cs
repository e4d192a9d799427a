/*
 * Returns "2" without global persistence, otherwise the stored "version", or "1" if loading
 * throws.
 */
using UnityEngine;

public class GeneratorVersion : MonoBehaviour {
	public static string version {
		get {
			if(TerrainLoader.GlobalPersistence != null) {
				try {
					return TerrainLoader.GlobalPersistence.LoadString("version");
				} catch(System.Exception) {
					return "1";
				}
			}
			return "2";
		}
	}
}
