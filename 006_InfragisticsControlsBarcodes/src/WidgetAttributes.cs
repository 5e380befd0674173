using System;

namespace Infragistics.Controls.Barcodes
{
	/// <summary>
	/// Names the widget module a control belongs to; a marker only.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	internal sealed class WidgetModuleAttribute : Attribute
	{
		public WidgetModuleAttribute(string name)
		{
		}
	}

	/// <summary>
	/// Names the main widget of a module; a marker only.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	internal sealed class MainWidgetAttribute : Attribute
	{
		public MainWidgetAttribute(string name)
		{
		}
	}

	/// <summary>
	/// The default a widget shows for a text or enumeration property; a marker only.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	internal sealed class WidgetDefaultStringAttribute : Attribute
	{
		public WidgetDefaultStringAttribute(string value)
		{
		}
	}

	/// <summary>
	/// The default a widget shows for a number property; a marker only.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	internal sealed class WidgetDefaultNumberAttribute : Attribute
	{
		public WidgetDefaultNumberAttribute(int value)
		{
		}
	}
}
