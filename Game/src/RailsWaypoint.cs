/*
 * Marks this object's position in the Unity editor by drawing a sphere gizmo with the chosen color
 * and radius.
 */
using UnityEngine;

public class RailsWaypoint : MonoBehaviour
{
    public Color color;
    public float radius = 0.25f;
    void OnDrawGizmos ()
    {
        Gizmos.color = color;
        Gizmos.DrawSphere(transform.position, radius);
    }
}
