// Stand-in for the Unity engine (UnityEngine): the attributes scripts put on classes and fields.
using System;

namespace UnityEngine
{
	// AddComponent also adds the required components the object lacks.
	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent (Type type) { m_Type0 = type; }
	}

	public sealed class AddComponentMenu : Attribute { public AddComponentMenu (string menuName) {} }
	public sealed class ExecuteInEditMode : Attribute {}
	[AttributeUsage (AttributeTargets.Field)] public sealed class SerializeField : Attribute {}
	[AttributeUsage (AttributeTargets.Field)] public sealed class HideInInspector : Attribute {}
	[AttributeUsage (AttributeTargets.Field, Inherited = true, AllowMultiple = false)] public abstract class PropertyAttribute : Attribute {}
	public sealed class RangeAttribute : PropertyAttribute { public RangeAttribute (float min, float max) {} }
	public class HeaderAttribute : PropertyAttribute { public HeaderAttribute (string header) {} }
}
