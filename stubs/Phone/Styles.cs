// Stand-in for the Windows Phone 8 XAML runtime: styles, setters, templates and visual states.
// Visual states are recorded per control (and a state's storyboard jumps to its end); nothing is drawn.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace System.Windows
{
	public partial class Style : DependencyObject
	{
		public Style() { }
		public Type TargetType { get; set; }
		public Style BasedOn { get; set; }
		public SetterBaseCollection Setters { get; } = new SetterBaseCollection();
	}

	public partial class SetterBaseCollection : Collection<Setter> { }

	public partial class Setter : DependencyObject
	{
		public Setter() { }
		public DependencyProperty Property { get; set; }
		public object Value { get; set; }
		/// <summary>A property named in XAML ("Background" or "Grid.Row"); resolved against the element's type.</summary>
		internal string PropertyName { get; set; }
		internal Xaml.XamlContext Context { get; set; }

		internal DependencyProperty ResolveProperty(Type elementType)
		{
			if (this.Property == null && this.PropertyName != null)
				this.Property = this.Context != null ? this.Context.ResolveProperty(elementType, this.PropertyName) : DependencyProperty.Find(elementType, this.PropertyName);
			return this.Property;
		}
	}

	public abstract partial class FrameworkTemplate : DependencyObject
	{
		internal Xaml.XamlNode Content;

		/// <summary>Builds one copy of the template's tree; names go to <paramref name="names"/>.</summary>
		internal DependencyObject Build(DependencyObject templatedParent, Dictionary<string, DependencyObject> names)
		{
			return this.Content?.Build(templatedParent, names);
		}
	}

	public partial class ControlTemplate : FrameworkTemplate
	{
	}

	public partial class DataTemplate : FrameworkTemplate
	{
		public DependencyObject LoadContent() { return this.Build(null, new Dictionary<string, DependencyObject>()); }
	}

	public partial class ItemsPanelTemplate : FrameworkTemplate
	{
		internal Panel LoadPanel() { return this.Build(null, new Dictionary<string, DependencyObject>()) as Panel; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed partial class TemplatePartAttribute : Attribute
	{
		public string Name { get; set; }
		public Type Type { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed partial class TemplateVisualStateAttribute : Attribute
	{
		public string Name { get; set; }
		public string GroupName { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed partial class StyleTypedPropertyAttribute : Attribute
	{
		public string Property { get; set; }
		public Type StyleTargetType { get; set; }
	}

	public partial class VisualState : DependencyObject
	{
		public string Name { get; set; }
		public Storyboard Storyboard { get; set; }
	}

	public partial class VisualStateGroup : DependencyObject
	{
		public string Name { get; set; }
		public Collection<VisualState> States { get; } = new Collection<VisualState>();
		public VisualState CurrentState { get; internal set; }
	}

	public static partial class VisualStateManager
	{
		public static readonly DependencyProperty VisualStateGroupsProperty = DependencyProperty.RegisterAttached("VisualStateGroups", typeof(Collection<VisualStateGroup>), typeof(VisualStateManager), null);

		public static Collection<VisualStateGroup> GetVisualStateGroups(FrameworkElement obj)
		{
			var groups = (Collection<VisualStateGroup>)obj.GetValue(VisualStateGroupsProperty);
			if (groups == null)
			{
				groups = new Collection<VisualStateGroup>();
				obj.SetValue(VisualStateGroupsProperty, groups);
			}
			return groups;
		}

		/// <summary>Moves the control to the named state of its template; false where the template has no such state.</summary>
		public static bool GoToState(Control control, string stateName, bool useTransitions)
		{
			FrameworkElement root = control?.TemplateRoot;
			if (root == null) return false;
			foreach (VisualStateGroup group in GetVisualStateGroups(root))
				foreach (VisualState state in group.States)
					if (state.Name == stateName)
					{
						group.CurrentState = state;
						if (state.Storyboard != null)
						{
							state.Storyboard.NameScope = control.TemplateNames;
							state.Storyboard.Begin();
						}
						return true;
					}
			return false;
		}

		/// <summary>The stand-in's record of the state a control's group is in (for tests and the example).</summary>
		public static string GetCurrentStateName(Control control, string groupName)
		{
			FrameworkElement root = control?.TemplateRoot;
			if (root == null) return null;
			foreach (VisualStateGroup group in GetVisualStateGroups(root))
				if (group.Name == groupName) return group.CurrentState?.Name;
			return null;
		}
	}
}

namespace System.Windows.Markup
{
	/// <summary>Names the property that an element's XAML content sets.</summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = true)]
	public sealed partial class ContentPropertyAttribute : Attribute
	{
		public ContentPropertyAttribute(string name) { this.Name = name; }
		public string Name { get; }
	}
}
