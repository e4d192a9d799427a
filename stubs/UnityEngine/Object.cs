// Stand-in for the Unity engine (UnityEngine): the object model the game's scripts derive from.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Component : Object
	{
		public GameObject gameObject;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public sealed class GameObject : Object
	{
		readonly List<Component> components = new List<Component> ();

		public GameObject () {}
		public GameObject (string name) { this.name = name; }

		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T ();
			component.gameObject = this;
			component.name = name;
			components.Add (component);
			return component;
		}
	}
}
