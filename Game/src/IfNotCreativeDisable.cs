/*
 * Deactivates its GameObject in Creative mode instead of destroying it. Disable returns true when
 * it deactivated the object.
 */
using Blocksters.Terrain;
using chunk = Blocksters.Terrain.chunk;
using UnityEngine;

public class IfNotCreativeDisable : MonoBehaviour {

    void Awake() {
        Disable();
    }

    void OnEnable() {
        Disable();
    }

    public bool Disable() {
        if(TerrainLoader.Mode == chunk.WorldMode.Creative) {
            gameObject.SetActive(false);
            return true;
        }
        return false;
    }
}
