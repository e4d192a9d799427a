/*
 * Feeds InputLook a look delta read from two MogaManager axes, scaled by the fixed timestep, and
 * runs the input update once per physics step.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Moga Look")]
public class MOGALook : InputLook {
    public MogaManager moga;

    protected override Vector2 GetDelta(out bool update, out float deltaTime) {
        update = true;
        deltaTime = Time.fixedDeltaTime;
        // The second axis is negated, so its sign is flipped relative to the first.
        Vector2 delta = new Vector2(moga.GetAxis(11), -moga.GetAxis(14)) * deltaTime * 30.0f;
        return delta;
    }
    public void FixedUpdate() {
        UpdateInput();
    }
}
