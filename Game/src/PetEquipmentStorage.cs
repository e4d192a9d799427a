/*
 * Disables this object's collider while loading and re-enables it, with loaded set, in the
 * coroutine.
 */
using System.Collections;
using UnityEngine;

public class PetEquipmentStorage : PlayerItemStorage
{
    public bool loaded = false;
     
    protected override void Load()
    {
        loaded = false;
        GetComponent<Collider>().enabled = false;
        StartCoroutine(_Load());
    }

    IEnumerator _Load()
    {
        yield return new WaitForEndOfFrame();
        
        // base.Load only starts the parent's loading coroutine, so loaded turns true as soon as
        // that load has been started, at the end of the first frame.
        base.Load();

        loaded = true;
        GetComponent<Collider>().enabled = true;
    }
}
