/*
 * Destroys its GameObject unless the world is in Creative mode. It checks on every enable and
 * again at Start.
 */
using Blocksters.Terrain;
using chunk = Blocksters.Terrain.chunk;
using UnityEngine;

public class IfCreative : MonoBehaviour {
    void Start() {
        if(TerrainLoader.Mode != chunk.WorldMode.Creative) {
            Destroy(gameObject);
        }
    }

    void OnEnable() {
        if(TerrainLoader.Mode != chunk.WorldMode.Creative) {
            Destroy(gameObject);
        }
    }
}
