using System.Collections.Generic;
using UnityEngine;

public static class TransformSearch
{
	/// <summary>
	/// The nearest descendant with the name, searching level by level; null when there is none.
	/// </summary>
	public static Transform FindDeepChild(Transform parent, string name)
	{
		var queue = new Queue<Transform>();
		queue.Enqueue(parent);
		while (queue.Count > 0)
		{
			foreach (Transform child in queue.Dequeue())
			{
				if (child.name == name)
				{
					return child;
				}
				queue.Enqueue(child);
			}
		}
		return null;
	}
}
