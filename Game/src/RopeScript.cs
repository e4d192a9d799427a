/*
 * Builds a physical rope between this object and target. It is a chain of rigidbody spheres joined
 * by CharacterJoints, where the first joint hangs on this object's rigidbody and the target gets a
 * joint to the last sphere. BuildRope creates the chain and DestroyRope removes it. LateUpdate
 * draws the LineRenderer through the chain while a rope exists.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
[RequireComponent(typeof(LineRenderer))]

public class RopeScript : MonoBehaviour
{
    public Transform target;
    private Vector3 [] segmentPos;
    private GameObject [] joints;
    private LineRenderer line;
    /// <summary>
    /// Number of line vertices. joints has this length but index 0 stays empty, because vertex 0 is
    /// this object.
    /// </summary>
    private int segments;
    private bool rope;
    private CharacterJoint targetJoint;
    public float resolution = 0.5f;
    public float ropeDrag = 0.1f;
    public float ropeMass = 0.1f;
    public float ropeColRadius = 0.5f;
    public Vector3 swingAxis = new Vector3(1f, 1f, 1f);
    public float lowTwistLimit = -100f;
    public float highTwistLimit = 100f;
    public float swing1Limit = 20f;

	void Awake () 
    {
        line = gameObject.GetComponent<LineRenderer>();
	}
	
	void Update () 
    {
	
	}
    /// <summary>
    /// Runs after the frame's Update, so the line follows where physics moved the joints. Vertex 0
    /// is this transform, the last vertex is the target, and the rest are joint positions.
    /// </summary>
    void LateUpdate()
    {
        if (rope)
        {
            for (int i = 0; i < segments; i++)
            {
                if (i == 0)
                {
                    line.SetPosition(i, transform.position);
                }

                else if (i == segments - 1)
                {
                    line.SetPosition(i, target.transform.position);
                }

                else
                {
                    line.SetPosition(i, joints[i].transform.position);
                }
            }
            line.enabled = true;
        }
        else
        {
            line.enabled = false;
        }
    }

    /// <summary>
    /// Needs at least two segments, so that segmentSlices is not zero. Points are evenly spaced:
    /// with 5 segments from (0,0,0) to (4,0,0) the step is (1,0,0), and joints sit at x = 1 to 4.
    /// The last joint therefore starts at the target's position.
    /// </summary>
    public void BuildRope(int segments)  // Certain amount of segments to spawn within rope
    {
        this.segments = segments;
        line = gameObject.GetComponent<LineRenderer>();
        line.SetVertexCount(segments);
        segmentPos = new Vector3[segments];
        joints = new GameObject[segments];

        segmentPos[0] = this.transform.position;
        segmentPos[segments - 1] = target.position;
        int segmentSlices = segments-1;
        Vector3 vectorDifference = (target.position - this.transform.position) / segmentSlices;

        for(int i = 1; i < segments; i++)
        {
            Vector3 segSlice = vectorDifference * i + this.transform.position;
            segmentPos[i] = segSlice;
            AddJointPhysics(i);
        }

        // Links the target to the last sphere so the target hangs on the rope.
        var characterJoint = target.gameObject.AddComponent<CharacterJoint>();
        targetJoint = characterJoint;
        characterJoint.connectedBody = joints[joints.Length - 1].transform.GetComponent<Rigidbody>();
        characterJoint.swingAxis = swingAxis;
        // The joint limits are structs, so each is copied, changed and assigned back; changing the
        // copy alone would not reach the joint.
        var lowTwistLimit = characterJoint.lowTwistLimit; lowTwistLimit.limit = this.lowTwistLimit; characterJoint.lowTwistLimit = lowTwistLimit;
        var highTwistLimit = characterJoint.highTwistLimit; highTwistLimit.limit = this.highTwistLimit; characterJoint.highTwistLimit = highTwistLimit;
        var swing1Limit = characterJoint.swing1Limit; swing1Limit.limit = this.swing1Limit; characterJoint.swing1Limit = swing1Limit;
        rope = true;
    }

    /// <summary>
    /// Creates joint n as a child of this object, with a rigidbody, sphere collider and
    /// CharacterJoint using the inspector limits, drag, mass and radius. Joint 1 attaches to this
    /// object's rigidbody, which RequireComponent provides, and each later joint attaches to the
    /// one before it.
    /// </summary>
    void AddJointPhysics(int n)
    {
        joints[n] = new GameObject("Joint_" + n);
        joints[n].transform.parent = this.transform;
        Rigidbody body = joints[n].AddComponent<Rigidbody>();
        SphereCollider collider = joints[n].AddComponent<SphereCollider>();
        CharacterJoint joint = joints[n].AddComponent<CharacterJoint>();
        joint.swingAxis = swingAxis;
        var lowTwistLimit = joint.lowTwistLimit; lowTwistLimit.limit = this.lowTwistLimit; joint.lowTwistLimit = lowTwistLimit;
        var highTwistLimit = joint.highTwistLimit; highTwistLimit.limit = this.highTwistLimit; joint.highTwistLimit = highTwistLimit;
        var swing1Limit = joint.swing1Limit; swing1Limit.limit = this.swing1Limit; joint.swing1Limit = swing1Limit;
        joints[n].transform.position = segmentPos[n];
        body.drag = ropeDrag;
        body.mass = ropeMass;
        collider.radius = ropeColRadius;

        if (n == 1)
        {
            joint.connectedBody = this.transform.GetComponent<Rigidbody>();
        }
        else
        {
            joint.connectedBody = joints[n - 1].GetComponent<Rigidbody>();
        }
    }

    public void DestroyRope()
    {
        rope = false;

        // Index 0 is never filled; every joint and the target's joint are removed.
        for (int i = 0; i < joints.Length; i++)
        {
            Destroy(joints[i]);
        }

        if (targetJoint != null)
        {
            Destroy(targetJoint);
            targetJoint = null;
        }

        // Emptying the arrays and count leaves nothing for a later LateUpdate to draw, and rope =
        // false hides the line.
        segmentPos = new Vector3[0];
        joints = new GameObject[0];
        segments = 0;
    }
}
