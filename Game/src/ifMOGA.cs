/*
 * When enabled, waits until the end of the frame, then deactivates itself and its children if no
 * controller is connected.
 */
using UnityEngine;
using System.Collections;

public class ifMOGA : MonoBehaviour {

    void OnEnable()
    {
        StartCoroutine(Enable());
    }

    IEnumerator Enable()
    {
        yield return new WaitForEndOfFrame();

        if (!ControllerCheck.hasController)
            gameObject.SetActiveRecursively(false);
    }
}
