/*
 * Each frame, enables or disables the emitter to follow Inventory.isPaused. Subclasses choose
 * which emitter component to use in Awake.
 */
using UnityEngine;

public class ParticleEmitterController : MonoBehaviour
{
    protected ParticleEmitter emitter;
    protected bool isPaused;

    protected virtual void Awake()
    {
        emitter = GetComponent("EllipsoidParticleEmitter").GetComponent<ParticleEmitter>();
    }

    /// <summary>
    /// Touches the emitter only when the pause state changes.
    /// </summary>
    public void Pause(bool value)
    {
        if (isPaused != value)
        {
            emitter.enabled = !value;
            isPaused = value;
        }
    }

    void Update()
    {
        Pause(Inventory.isPaused);
    }
}
