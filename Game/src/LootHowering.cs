/*
 * Moves the object around initialLocalPos in a figure-eight: X follows a cosine and Y a sine at
 * twice the frequency. While a motor is set and not grounded it rests at initialLocalPos, and when
 * grounded it may also spin.
 */
using UnityEngine;

/// <summary>
/// Applies a bobbling animation to the item. Works for floating items only.
/// </summary>
public class LootHowering : MonoBehaviour
{
    //amount to bob in x and y direction
    public Vector2 bobDistance = new Vector2(0.2f, 0.3f);
    
    //amount of bobs per second
    public float bobSpeed = 1f;
    
    /// <summary>
    /// Degrees per second of Y rotation, used only when enableRotating is set and the bob is
    /// active.
    /// </summary>
    public float rotationAmount = 50f;
    
    public ItemMotor motor;
    public bool howerFromStart = true;
    
    public bool enableRotating = false;

    private Transform t;
    
    public Vector3 initialLocalPos;
    
    private float percentage;

    void Awake()
    {
        this.t = this.transform;
    }

    /// <summary>
    /// percentage is always 0 or 1, so the blend either gives the full offset or exactly
    /// initialLocalPos. With bobSpeed 1, the X cycle takes 2π, about 6.3 seconds, and the Y cycle
    /// about 3.1 seconds. Z is kept as it is.
    /// </summary>
    void Update()
    {
        if (howerFromStart)
        {
            this.percentage = 1;
        }
        else
        {
            if (motor.grounded) this.percentage = 1;
    
            if (!motor.grounded) this.percentage = 0;
        }
            
        float newOffsetX = initialLocalPos.x + bobDistance.x * Mathf.Sin(Time.time * bobSpeed + Mathf.PI / 2);
        float x = initialLocalPos.x * (1 - percentage) + newOffsetX * percentage;

        float newOffsetY = initialLocalPos.y + bobDistance.y * Mathf.Sin(Time.time * 2 * bobSpeed);
        float y = initialLocalPos.y * (1 - percentage) + newOffsetY * percentage;

        this.t.localPosition = new Vector3(x, y, this.t.localPosition.z);

        if (this.percentage == 1 && enableRotating)
        {
            this.transform.Rotate(0f, rotationAmount * Time.deltaTime, 0f);
        }
    }
}
