/*
 * Tilts the object about Z by a random angle, in degrees, between min and max at start.
 */
using UnityEngine;

public class RandomRotation : MonoBehaviour 
{
    public float min = -10f;
    public float max = 10f;

    void Start () 
    {
        float rot = Random.Range( this.min, this.max );
        gameObject.transform.localRotation = Quaternion.Euler( 0, 0, rot );
    }
}
