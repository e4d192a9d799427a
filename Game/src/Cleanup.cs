using UnityEngine;

public class Cleanup : MonoBehaviour {
	public Object[] assets;
	
	// Use this for initialization
	void Start () {
		
		// Resources.UnloadAsset takes only individual assets, not GameObjects or components.
		foreach(Object ob in assets)
			Resources.UnloadAsset(ob);
	}
}
