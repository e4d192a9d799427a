/*
 * Spins the object about Y at rotationAmount degrees per second while the assigned motor is
 * enabled.
 */
using UnityEngine;

public class TorchFlyingAnimation : MonoBehaviour
{
    public float rotationAmount = 50f;
    public ItemMotor motor;

    private Transform t;

    void Awake()
    {
        t = this.transform;
    }

    void Update()
    {
        if (motor.enabled)
            this.transform.Rotate(0f, rotationAmount * Time.deltaTime, 0f);
    }
}
