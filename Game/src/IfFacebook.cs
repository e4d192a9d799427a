/*
 * Destroys its GameObject unconditionally on wake and whenever it is enabled.
 */
using UnityEngine;

public class IfFacebook : MonoBehaviour {

    void Awake() {
        Destroy(gameObject);
    }

    void OnEnable() {
        Destroy(gameObject);
    }
}
