/*
 * Keeps a projector-based shadow following this object. When enabled with shadows active it
 * instantiates the prefab, and on disable it destroys it. A GameSettings.RefreshShadows handler
 * creates or destroys it at runtime. Update places it offset vertically, and SetShadowSize keeps
 * its modifier so the size still applies when the shadow is created later.
 */
using UnityEngine;

public class Shadow : MonoBehaviour {
    public GameObject shadowPrefab;
    public float offset;
    public float farClipPlane = 5.0f;
    public float size = 1f;
    public float aspectRatio = 1f;
    GameObject shadowObj;
    Projector shadowProjector;
    float sizeModifier = 1.0f;

    void Start() {
        GameSettings.RefreshShadows += RefreshShadows;
    }

    void OnEnable() {
        if(GameSettings.shadowsActive)
            EnableShadow();
    }

    void EnableShadow() {
        // An existing instance is reused rather than duplicated.
        if(shadowObj == null) {
            shadowObj = (GameObject)Instantiate(shadowPrefab);
        }
        if(shadowObj != null) {
            shadowProjector = shadowObj.GetComponent<Projector>();
            shadowProjector.farClipPlane = farClipPlane;
            shadowProjector.aspectRatio = aspectRatio;
            // Reapplies the last stored modifier to the new projector.
            SetShadowSize(sizeModifier);
        }
    }

    void DisableShadow() {
        if(shadowObj != null)
            Destroy(shadowObj);
    }

    void RefreshShadows(bool activate) {
        if(activate) {
            EnableShadow();            
        } else {
            DisableShadow();            
        }
    }

    void OnDisable() {
        GameSettings.RefreshShadows -= RefreshShadows;
        DisableShadow();
    }

    void Update() {
        if(shadowObj != null) {
            Vector3 newPos = transform.position;
            newPos.y += offset;
            shadowObj.transform.position = newPos;

            // Rotation is copied, with 90 degrees added on x and y, only for non-square shadows; a
            // square shadow keeps the prefab's orientation.
            if (aspectRatio != 1f) {
                Vector3 newEulerAngles = transform.eulerAngles;
                newEulerAngles.x += 90f;
                newEulerAngles.y += 90f;
                shadowObj.transform.eulerAngles = newEulerAngles;
                
            }
        }
    }

    public void SetShadowSize(float sizeModifier) {
        // Stored before the null check so a later EnableShadow uses it.
        this.sizeModifier = sizeModifier;
        if(shadowObj == null)
            return;
        shadowProjector = shadowObj.GetComponent<Projector>();
        // Example: a size of 1 and a modifier of 1.5 give an orthographic size of 1.5.
        shadowProjector.orthographicSize = size * sizeModifier;
    }
}
