/*
 * Keeps trail points from expiring while Inventory.isPaused is set, then restores the trail's
 * original lifetime.
 */
using UnityEngine;

public class TrailRendererController : MonoBehaviour
{
    TrailRenderer trail;
    private float lastTime;
    private float renderTime;

    void Awake()
    {
        this.trail = GetComponent<TrailRenderer>();

        this.trail.Clear();
        this.trail.autodestruct = false;

        // The inspector trail time is kept as the length to return to after a pause.
        this.renderTime = this.trail.time;

        this.lastTime = this.trail.time;
    }

    void Update()
    {
        // Pause system
        if (Inventory.isPaused)
        {
            // Growing the trail time by each paused frame's delta keeps existing points alive.
            this.trail.time += Time.deltaTime;
        }
        else if (this.trail.time > this.renderTime)
        {
            // On resume the time snaps back, so points older than renderTime disappear at once.
            this.trail.time = this.renderTime;
        }
    }
}
