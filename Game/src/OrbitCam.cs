/*
 * Orbits the camera around target at a fixed distance, turning with mouse movement; the vertical
 * angle is clamped between yMinLimit and yMaxLimit.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse Orbit")]
public class OrbitCam : MonoBehaviour
{
    public Transform target;
    public float distance = 10.0f;

    public float xSpeed = 250.0f;
    public float ySpeed = 120.0f;

    public int yMinLimit = -20;
    public int yMaxLimit = 80;

    private float x = 0.0f;
    private float y = 0.0f;
    private Rigidbody rigidbody;

    /// <summary>
    /// Wraps by at most one turn before clamping: 370 becomes 10, then is clamped to the range.
    /// </summary>
    public static float ClampAngle(float angle, float min, float max)
    {
        if (angle < -360F)
            angle += 360F;
        if (angle > 360F)
            angle -= 360F;
        return Mathf.Clamp(angle, min, max);
    }

    public void LateUpdate()
    {
        if (target != null)
        {
            // Axis deltas are scaled by 0.02 and the speed. y is subtracted, so moving the mouse
            // up tilts the camera down.
            x += Input.GetAxis("Mouse X") * xSpeed * 0.02f;
            y -= Input.GetAxis("Mouse Y") * ySpeed * 0.02f;

            y = ClampAngle(y, yMinLimit, yMaxLimit);

            Quaternion rotation = Quaternion.Euler(y, x, 0);

            // Places the camera distance units behind the target along the rotated forward axis.
            Vector3 position = rotation * new Vector3(0.0f, 0.0f, -distance) + target.position;

            transform.rotation = rotation;
            transform.position = position;
        }
    }

    /// <summary>
    /// Seeds the angles from the current rotation, so the first LateUpdate keeps the camera's
    /// starting orientation.
    /// </summary>
    public void Start()
    {
        Vector3 angles = transform.eulerAngles;
        x = angles.y;
        y = angles.x;

        rigidbody = GetComponent<Rigidbody>();

        // Make the rigid body not change rotation
        if (rigidbody != null)
        {
            rigidbody.freezeRotation = true;
        }
    }
}
