/*
 * In Hard mode only, gives a character a one-time starting item and offers a reset that deletes
 * the loaded world and clears character preferences. In any other mode Start disables the
 * component.
 */
using Blocksters.Terrain;
using chunk = Blocksters.Terrain.chunk;
using System.Collections;
using UnityEngine;

public class HardcoreMode : MonoBehaviour {
    WorldManager worldManager;
    InventoryCollector inventory;
    bool justStarted = true;

    public void Start() {
        if(TerrainLoader.Mode != chunk.WorldMode.Hard) {
            enabled = false;
            return;
        }
        StartCoroutine(CustomStart());
    }

    IEnumerator CustomStart() {
        yield return new WaitForEndOfFrame();

        // A missing key reads as 1, so a new character counts as just started. The 0 written after
        // the grant stops the grant from repeating.
        justStarted = CharPrefs.Current().GetInt("JustStarted", 1) == 1;
        inventory = gameObject.GetComponent<InventoryCollector>();
        worldManager = GameObject.FindGameObjectWithTag("Terrain").GetComponent<WorldManager>();

        if(justStarted) {
            yield return new WaitForSeconds(5f);
            justStarted = false;
            inventory.Collect("Dragon Heart", 0, 9);
            CharPrefs.Current().SetInt("JustStarted", justStarted ? 1 : 0);
            Debug.Log("Collecting hearts");
        }
    }

    public void HardcoreReset() {
        worldManager.Delete(WorldManager.loadedWorldName);
        CharPrefs.Current().Reset();
    }
}
