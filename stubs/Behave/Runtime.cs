// Replacement of the Behave runtime (Behave.Runtime), which no package registry serves.
// It holds only the API the tree libraries and BehaviourController call: trees tick through their
// agent, and ReflectForwards binds an agent's Init/Tick/Reset hooks by reflection.
using System;
using System.Reflection;

namespace Behave.Runtime
{
	public enum BehaveResult { Running = 0, Success = 1, Failure = 2 }

	public delegate BehaveResult TickForward (Tree sender);
	public delegate void ResetForward (Tree sender);

	public interface IAgent
	{
		BehaveResult Tick (Tree sender);
		void Reset (Tree sender);
		int SelectTopPriority (Tree sender, params int[] IDs);
	}

	public static class Core
	{
		// Every tree constructor calls this first; this runtime keeps no global state to set up.
		public static void Init () {}

		public static void Init (bool debug, bool reinitialize) {}
	}

	public static class Resources
	{
		public static float Time { get { return UnityEngine.Time.time; } }

		public static void LogError (string message, params object[] args)
		{
			UnityEngine.Debug.LogError (args != null && args.Length > 0 ? string.Format (message, args) : message);
		}

		// Clears the forward only when it is bound to target; forwards bound elsewhere stay.
		public static void ClearDelegate<T> (ref T forward, object target) where T : class
		{
			Delegate bound = forward as Delegate;
			if (bound != null && ReferenceEquals (bound.Target, target)) forward = null;
		}
	}

	public abstract class Tree
	{
		IAgent agent;

		protected Tree () {}

		public abstract Type LibraryActions { get; }
		public abstract bool TickActive { get; }
		public abstract int ActiveContext { get; set; }
		public abstract float Frequency { get; }
		public abstract int ActiveID { get; }
		public abstract string ActiveStringParameter { get; }
		public abstract float ActiveFloatParameter { get; }
		public abstract IAgent ActiveAgent { get; }
		public abstract object ActiveData { get; }
		public abstract int LastTicked { get; }
		public abstract int LastTickedAction { get; set; }
		public abstract int LastTickedDecorator { get; set; }
		public abstract float LastTickTime { get; }
		public abstract string Name { get; }
		public abstract int ActiveComponent { get; }
		public abstract bool TickInit { get; }
		public abstract Tree ActiveReferenceTree { get; }
		public abstract int DataSize { get; }
		public abstract bool DebugAvailable { get; }
		public abstract byte[] AssetData { get; }
		public abstract bool Plugged { get; set; }

		public abstract BehaveResult Tick (IAgent agent, Tree sender, object data);
		public abstract void Reset (IAgent agent, Tree sender, object data);
		public abstract BehaveResult TickAgent (int id, bool init, Tree sender, string stringParameter, float floatParameter);
		public abstract void ResetAgent (int id, Tree sender, string stringParameter, float floatParameter);
		public abstract bool SetInitForward (int id, TickForward init);
		public abstract bool SetTickForward (int id, TickForward tick);
		public abstract bool SetResetForward (int id, ResetForward reset);
		public abstract void ReflectForwards (object target);
		public abstract void ResetForwards (object target);

		// Ticks the tree once through the agent it was built for.
		public BehaveResult Tick () { return Tick (agent, this, null); }

		public virtual BehaveResult Tick (Tree sender) { return Tick (agent, sender, null); }
		public virtual void Reset (Tree sender) { Reset (agent, sender, null); }

		protected void Init (IAgent agent) { this.agent = agent; }

		// Binds target's Init<name>, Tick<name> and Reset<name> methods to the forwards of id.
		protected void ReflectForwards (object target, int id, string name)
		{
			TickForward init = Bind<TickForward> (target, "Init" + name);
			if (init != null) SetInitForward (id, init);
			TickForward tick = Bind<TickForward> (target, "Tick" + name);
			if (tick != null) SetTickForward (id, tick);
			ResetForward reset = Bind<ResetForward> (target, "Reset" + name);
			if (reset != null) SetResetForward (id, reset);
		}

		static T Bind<T> (object target, string method) where T : Delegate
		{
			MethodInfo info = target.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
				null, new Type[] { typeof (Tree) }, null);
			if (info == null) return null;
			return (T)Delegate.CreateDelegate (typeof (T), target, info, false);
		}
	}
}
