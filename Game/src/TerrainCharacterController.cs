/*
 * Moves a character through block terrain using its own box collider rather than Unity physics.
 * Move scales the box by the object's scale and asks the AABBTerrainCollider to clip the requested
 * step. It then either hands the clipped step to an enabled CharacterController, or shifts the
 * transform itself and rescales the other axes by the fraction of the blocked axis that was
 * travelled. Hits reported by the collider, and every grid cell the box overlaps after a move,
 * raise OnTouching for interactive or burning blocks. Awake must run before Move, and
 * OnReloadWorld rebuilds the collider against the current world.
 */
using UnityEngine;

using Blocksters.MathLib;

using Blocksters.Terrain.collider;
using Blocksters.Terrain.chunk;

public abstract class TerrainCharacterController : MonoBehaviour {
    public delegate void OnTouchingDelegate(Block block);
    public event OnTouchingDelegate OnTouching;

    public bool noCollision = false;
    /// <summary>
    /// Half extents of the box on each axis, so the default box is 0.8 by 1.8 by 0.8 before
    /// scaling.
    /// </summary>
    public Vector3 eRadius = new Vector3(0.4f, 0.9f, 0.4f); //collider height / 2
    public bool debug;
    public bool isGrounded;

	protected Transform tr;
	protected TerrainLoader terrain;

    protected CharacterController controller;

    public AABBTerrainCollider collider;

    /// <summary>
    /// The fraction of the requested move that was kept on the blocked axis during the last
    /// self-driven move; it is 0 when that axis had no requested motion.
    /// </summary>
    private float _collisionDT = 0;
    public float CollisionDT {
        get { return _collisionDT; }
    }

    [HideInInspector]
    public Vector3 velocity;
    [HideInInspector]
    public CollisionFlags collisionFlags;

    public virtual void Awake() {
		tr = transform;
		terrain = MasterDatabase.instance.terrain;
        collider = getCollider();
        // Terrain is assigned before getCollider because getCollider reads its world.
        collider.OnCollide += OnCollisionHandler;

        controller = GetComponent<CharacterController>();
	}

    public void OnReloadWorld() {
         // Unhooking first stops the old collider from still calling this handler.
         collider.OnCollide -= OnCollisionHandler;

        collider = getCollider();
        collider.OnCollide += OnCollisionHandler;
    }

    protected AABBTerrainCollider getCollider() {
        AABB aabb = new AABB(-eRadius, eRadius);
        return new AABBTerrainCollider(aabb, terrain.getWorld());
    }

    public Bounds GetBounds() {
        return new Bounds(tr.position, eRadius * 2);
    }

    void OnDrawGizmos() {
        Gizmos.DrawWireCube(transform.position, Vector3.Scale(eRadius * 2, transform.lossyScale));
    }

    void OnCollisionHandler(TerrainColliderHit hit) {
        if (this.enabled == false) return;

        if (debug)
            UnityEngine.Debug.Log("TERRAIN: voxel = " + hit.voxel.ToString());

        Block block = hit.block;
        BlockType type = block.type;

        if (OnTouching != null && (type.interactive || type.IsOnFire(block.data))) {
            OnTouching(hit.block);
        }
        // DontRequireReceiver lets objects without an OnTerrainColliderHit method ignore the
        // message.
        SendMessage("OnTerrainColliderHit", hit, SendMessageOptions.DontRequireReceiver);

    }

	public CollisionFlags Move(Vector3 deltaMove) {
        // While the component is disabled, this returns the flags from the last move unchanged.
        if (this.enabled == false) return collisionFlags;

        if (debug) {
            Debug.Log(string.Format("from {0} to {1} delta {2}", tr.position.ToString("F7"), (deltaMove + tr.position).ToString("F7"), deltaMove.ToString("F7")));
        }

        collider.debug = debug;
        var eRad = Vector3.Scale(eRadius, transform.lossyScale);
        collider.aabb = new AABB(-eRad, eRad);

        Vector3 delta;
        if (noCollision) {
            delta = deltaMove;
        }
        else {
            // When noCollision is set, collisionFlags keeps its value from the previous call.
            delta = collider.ClipMove(tr.position, deltaMove, out collisionFlags);
        }

        if (debug) {
            Debug.Log(string.Format("final delta {0}", delta.ToString("F7")));
            if (delta.magnitude > 10) {
                Debug.LogWarning("ouch");
            }
        }

        if (!Mathf.Approximately(delta.sqrMagnitude, 0)) {
            if (controller != null && controller.enabled) {
                // The clipped delta goes to the CharacterController as is; the flags that call
                // returns are not used, and collisionDT is not updated.
                controller.Move(delta);
            }
            else {
                if ((collisionFlags & CollisionFlags.Below) != 0 || (collisionFlags & CollisionFlags.Above) != 0) {
                    if (noCollision == false) {
                        if (!Mathf.Approximately(deltaMove.y, 0)) {
                            // Example: a requested y of -0.5 clipped to -0.2 gives 0.4, so x and z
                            // shrink to 40% and the move stays on its original line.
                            _collisionDT = delta.y / deltaMove.y;

                            delta.x *= _collisionDT;
                            delta.z *= _collisionDT;
                        }
                        else
                            _collisionDT = 0;
                    }

                }
                else if ((collisionFlags & CollisionFlags.Sides) != 0) {
                    if (noCollision == false) {
                        // If the resulting z lies on a whole-block boundary, the side hit is taken
                        // to be on z; otherwise it is treated as an x hit.
                        if (Mathf.Approximately((tr.position.z + delta.z) % 1, 0)) {
                            if (!Mathf.Approximately(deltaMove.z, 0)) {
                                _collisionDT = delta.z / deltaMove.z;

                                delta.x *= _collisionDT;
                                delta.y *= _collisionDT;
                            }
                            else
                                _collisionDT = 0;
                        }
                        else {
                            if (!Mathf.Approximately(deltaMove.x, 0)) {
                                _collisionDT = delta.x / deltaMove.x;

                                delta.z *= _collisionDT;
                                delta.y *= _collisionDT;
                            }
                            else
                                _collisionDT = 0;
                        }
                    }
                }

                if (noCollision) {
                    tr.position = tr.position + deltaMove;
                }
                else {
                    tr.position = tr.position + delta;
                }
            }
        }

        if (OnTouching != null) {
            // Uses the unscaled eRadius. At position (2.5, 10, 2.5) with the default radius, the
            // box covers x cell 2, z cell 2 and y cells 9 and 10, so two cells are checked. The
            // collision handler may already have reported the same block.
            Vector3 min = tr.position - eRadius;
            Vector3 max = tr.position + eRadius;

            int ix0 = Mathf.FloorToInt(min.x);
            int iy0 = Mathf.FloorToInt(min.y);
            int iz0 = Mathf.FloorToInt(min.z);

            int ix1 = Mathf.FloorToInt(max.x);
            int iy1 = Mathf.FloorToInt(max.y);
            int iz1 = Mathf.FloorToInt(max.z);

            for (int xx = ix0; xx <= ix1; xx++) {
                for (int yy = iy0; yy <= iy1; yy++) {
                    for (int zz = iz0; zz <= iz1; zz++) {
                        Block block = terrain.world[xx, yy, zz];
                        BlockType type = block.type;

                        if (type.interactive || type.IsOnFire(block.data)) {
                            OnTouching(block);
                        }
                    }
                }
            }
        }

        if (debug) {
            Debug.Log("Ending position " + tr.position.ToString("F7"));
        }

        return collisionFlags;
	}
}
