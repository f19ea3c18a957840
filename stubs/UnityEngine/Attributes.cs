// Stand-in for the Unity engine's inspector attributes the game's fields and classes carry.
using System;

namespace UnityEngine
{
	public class PropertyAttribute : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public class TooltipAttribute : PropertyAttribute
	{
		public readonly string tooltip;
		public TooltipAttribute(string _tooltip) { tooltip = _tooltip; }
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class HeaderAttribute : PropertyAttribute
	{
		public readonly string header;
		public HeaderAttribute(string _header) { header = _header; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }

	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
	public sealed class ContextMenu : Attribute
	{
		public readonly string menuItem;
		public ContextMenu(string _itemName) { menuItem = _itemName; }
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
