using UnityEngine;

/// <summary>
/// An attachment point is simply a place to which articles can be attached. I.e. a right hand attachment point.
/// </summary>

[AddComponentMenu("NGUI/Examples/Item Attachment Point")]
public class InvAttachmentPoint : MonoBehaviour
{
	/// <summary>
	/// The purpose of this attachment point. Must match the item's slot.
	/// </summary>

    public InvBaseItem.Slot slot;

	GameObject mPrefab;
	GameObject mChild;

	/// <summary>
	/// Attach the specified prefab to this attachment point.
	/// </summary>

	public GameObject Attach (GameObject prefab)
	{
		// Attaching the same prefab again returns the existing child unchanged. A null prefab only
		// removes the current child.
		if (mPrefab != prefab)
		{
			mPrefab = prefab;

			if (mChild != null)
			{
                Object.Destroy(mChild);
			}

			if (mPrefab != null)
			{
				Transform myTrans = transform;
				// The child is spawned at this point's pose, then reset to local identity and unit
				// scale so it follows the point exactly.
				mChild = Object.Instantiate(mPrefab, myTrans.position, myTrans.rotation) as GameObject;
				Transform t = mChild.transform;
				t.parent = myTrans;
				t.localPosition = Vector3.zero;
				t.localRotation = Quaternion.identity;
				t.localScale = Vector3.one;
			}
		}
		return mChild;
	}
}
