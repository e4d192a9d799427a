/*
 * Uses the ParticleEmitter on the MeshParticleEmitter component instead of the ellipsoid one.
 */
using UnityEngine;

public class MeshEmitterController : ParticleEmitterController
{
    protected override void Awake()
    {
        emitter = GetComponent("MeshParticleEmitter").GetComponent<ParticleEmitter>();
    }
}
