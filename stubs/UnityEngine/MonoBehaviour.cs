// Stand-in for the Unity engine (UnityEngine): scripts, their messages, coroutines and invokes.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, live, started, listed;

		// Awake once the object is active in the scene; OnEnable/OnDisable as it turns on and off.
		internal override void Refresh ()
		{
			if (Engine.building) return;
			bool active = !destroyed && gameObject.inScene && gameObject.activeInHierarchy;
			if (active && !awoken) { awoken = true; Engine.Send (this, "Awake"); }
			if (!active) Engine.StopCoroutines (this, null);
			bool on = active && enabled && awoken;
			if (on == live) return;
			live = on;
			Engine.Send (this, on ? "OnEnable" : "OnDisable");
			if (on && !listed) { listed = true; Engine.live.Add (this); }
		}

		public Coroutine StartCoroutine (IEnumerator routine) => Engine.StartCoroutine (this, routine, null);
		public Coroutine StartCoroutine (string methodName, object value = null)
		{
			object routine = Engine.Call (this, methodName, value, value != null);
			return routine is IEnumerator e ? Engine.StartCoroutine (this, e, methodName) : null;
		}
		public void StopCoroutine (string methodName) => Engine.StopCoroutines (this, c => c.methodName == methodName);
		public void StopCoroutine (IEnumerator routine) => Engine.StopCoroutines (this, c => c.routine == routine);
		public void StopAllCoroutines () => Engine.StopCoroutines (this, null);

		public void Invoke (string methodName, float time) => InvokeRepeating (methodName, time, 0);
		public void InvokeRepeating (string methodName, float time, float repeatRate) => Engine.invokes.Add (new Engine.Invocation { owner = this, method = methodName, at = Time.time + time, rate = repeatRate });
	}

	public class YieldInstruction {}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string methodName;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator> ();
		internal Func<bool> waitUntil;  // resumes once this says true
		internal int phase;             // Engine.Update, Engine.Fixed or Engine.EndOfFrame
		internal int afterFrame;        // resumes in a later frame than this
		internal bool done;
	}

	public sealed class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds (float seconds) { this.seconds = seconds; } }
	public sealed class WaitForEndOfFrame : YieldInstruction {}
	public sealed class WaitForFixedUpdate : YieldInstruction {}

	// Waits while keepWaiting says true (a coroutine runs it as a nested routine).
	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current => null;
		public bool MoveNext () => keepWaiting;
		public virtual void Reset () {}
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
		public float progress { get; internal set; }
	}
}
