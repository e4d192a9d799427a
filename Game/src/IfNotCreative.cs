/*
 * Destroys its GameObject in Creative mode. The static Kill does the same for any object and
 * reports whether it destroyed it.
 */
using Blocksters.Terrain;
using chunk = Blocksters.Terrain.chunk;
using UnityEngine;

public class IfNotCreative : MonoBehaviour {
    void Awake() {
        Kill(gameObject);
    }
    
    void OnEnable() {
        Kill(gameObject);
    }

    public static bool Kill(Object obj) {
        if(TerrainLoader.Mode == chunk.WorldMode.Creative) {
            Destroy(obj);
            return true;
        }
        return false;
    }
}
