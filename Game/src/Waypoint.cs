/*
 * Draws an editor marker for a waypoint: a colored sphere of the given radius, plus icons above it
 * that show whether it has a delay, a function call, both, or neither.
 */
using UnityEngine;


public class Waypoint : MonoBehaviour {
    public float radius = 0.25f;
    public Color color;
    public float delay;
    public string callFunction;
	public float callTime;

    void OnDrawGizmos() {
        Gizmos.color = color;
        Gizmos.DrawSphere(transform.position, radius);

        if (delay != 0 && callFunction == string.Empty) {
            Gizmos.DrawIcon(new Vector3(transform.position.x, transform.position.y + radius * 1.5f, transform.position.z), "coffee");
        }
        else if (delay == 0 && callFunction != string.Empty) {
            Gizmos.DrawIcon(new Vector3(transform.position.x, transform.position.y + radius * 1.5f, transform.position.z), "action");
        }
        else if (delay != 0 && callFunction != string.Empty) {
            // When both are set, the two icons are offset diagonally by half a unit so they don't
            // overlap.
            Gizmos.DrawIcon(new Vector3(transform.position.x - 0.5f, transform.position.y + radius * 1.5f, transform.position.z + 0.5f), "coffee");
            Gizmos.DrawIcon(new Vector3(transform.position.x + 0.5f, transform.position.y + radius * 1.5f, transform.position.z - 0.5f), "action");
        }
    }
}
