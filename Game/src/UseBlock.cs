/*
 * Maps block type names to messages. Use sends the BlockHit to the target of every entry whose
 * name matches, broadcasting to children when includeChildren is set, so several entries can fire
 * for one block. VerifyUsable reports whether any entry matches and is false for null.
 */
using UnityEngine;
using Blocksters.Terrain;

public class UseBlock : MonoBehaviour {

	public static UseBlock instance;

	public BlockAction[] blockAction;
	
	[System.Serializable]
	public class BlockAction {
		public string name;
		public int data;
		public GameObject target;
		public string message;
		public bool includeChildren = false;
	}
	
	private void Awake() {
		// The last instance to wake becomes the shared one.
		instance = this;
	}
	
	public void Use(BlockHit block) {
		string blockName = block.target.type.name;
		foreach (BlockAction act in blockAction) {
			if (act.name == blockName) {
				Placer.isUsing = true;
				Debug.Log("Using block " + blockName);
				if (act.includeChildren) {
					act.target.BroadcastMessage(act.message, block, SendMessageOptions.DontRequireReceiver);
				} else {
					act.target.SendMessage(act.message, block, SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}
	
	public bool VerifyUsable(BlockHit block) {
		if (block == null) {
			return false;
		}
		string blockName = block.target.type.name;
		foreach (BlockAction act in blockAction) {
			if (act.name == blockName) {
				return true;
			}
		}
		return false;
	}
}
