// Stand-in for the Unity engine's inspector attributes the game's fields and classes carry.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public class TooltipAttribute : Attribute
	{
		public TooltipAttribute(string _tooltip) { }
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string _header) { }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }

	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
	public sealed class ContextMenu : Attribute
	{
		public ContextMenu(string _itemName) { }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent(Type _requiredComponent) { m_Type0 = _requiredComponent; }
	}
}

namespace UnityEngine.UI
{
	// imported by some of the game's files; none of its types is used
	internal static class Namespace { }
}

namespace UnityEngine.SceneManagement
{
	// imported by some of the game's files; none of its types is used
	internal static class Namespace { }
}
