/*
 * Shows the target's x, y and z position with one decimal, refreshed only each time this is
 * enabled.
 */
using UnityEngine;

public class Coord : MonoBehaviour 
{
    public Transform target;

    public UILabel x;
    public UILabel y;
    public UILabel z;

    void OnEnable ()
    {
        x.text = target.position.x.ToString("F1");
        y.text = target.position.y.ToString("F1");
        z.text = target.position.z.ToString("F1");
    }
}
