// Stand-in for the Windows Phone 8 XAML runtime (System.Windows.Data): bindings follow a property path on their
// source (INotifyPropertyChanged objects and dependency objects), convert, and write back in TwoWay mode.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace System.Windows.Data
{
	public enum BindingMode { OneWay = 1, OneTime = 2, TwoWay = 3 }
	public enum RelativeSourceMode { TemplatedParent = 1, Self = 2 }

	public partial interface IValueConverter
	{
		object Convert(object value, Type targetType, object parameter, CultureInfo culture);
		object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
	}

	public partial class RelativeSource
	{
		public RelativeSource(RelativeSourceMode mode) { this.Mode = mode; }
		public RelativeSourceMode Mode { get; set; }
	}

	public abstract partial class BindingBase
	{
		public object FallbackValue { get; set; }
		public object TargetNullValue { get; set; }
		public string StringFormat { get; set; }
	}

	public partial class Binding : BindingBase
	{
		public Binding() { }
		public Binding(string path) { this.Path = new PropertyPath(path); }
		public PropertyPath Path { get; set; }
		public object Source { get; set; }
		public BindingMode Mode { get; set; } = BindingMode.OneWay;
		public IValueConverter Converter { get; set; }
		public object ConverterParameter { get; set; }
		public CultureInfo ConverterCulture { get; set; }
		public string ElementName { get; set; }
		public RelativeSource RelativeSource { get; set; }
	}

	public abstract partial class BindingExpressionBase { }

	public partial class BindingExpression : BindingExpressionBase
	{
		private readonly FrameworkElement target;
		private readonly DependencyProperty property;
		private readonly List<Action> unhooks = new List<Action>();
		private object leafOwner;
		private string leafName;
		private bool updatingTarget;

		internal BindingExpression(FrameworkElement target, DependencyProperty property, Binding binding)
		{
			this.target = target;
			this.property = property;
			this.ParentBinding = binding;
			// On the phone, a TwoWay binding on a TextBox's Text writes back only when the box
			// loses focus. This stub writes every change of the target back at once, for any
			// property.
			if (binding.Mode == BindingMode.TwoWay) target.EffectiveValueChanged += this.TargetChanged;
		}

		public Binding ParentBinding { get; }
		public object DataItem { get; private set; }

		private object Source
		{
			get
			{
				Binding b = this.ParentBinding;
				if (b.Source != null) return b.Source;
				if (b.RelativeSource != null)
					return b.RelativeSource.Mode == RelativeSourceMode.Self ? this.target : this.target.TemplatedParent;
				if (b.ElementName != null) return (this.target.Root as FrameworkElement)?.FindName(b.ElementName);
				return this.target.DataContext;
			}
		}

		internal void Detach()
		{
			this.Unhook();
			this.target.EffectiveValueChanged -= this.TargetChanged;
		}

		private void Unhook()
		{
			foreach (Action unhook in this.unhooks) unhook();
			this.unhooks.Clear();
		}

		/// <summary>Walks the path again from the source and pushes the value to the target.</summary>
		internal void Refresh()
		{
			this.Unhook();
			object current = this.Source;
			this.DataItem = current;
			string path = this.ParentBinding.Path?.Path;
			DependencyProperty pathProperty = this.ParentBinding.Path?.Property;
			string[] parts = pathProperty != null ? new[] { pathProperty.Name } : string.IsNullOrEmpty(path) || path == "." ? new string[0] : path.Split('.');
			this.leafOwner = null;
			this.leafName = null;
			bool found = true;
			for (int i = 0; i < parts.Length && current != null; i++)
			{
				string name = parts[i].Trim('(', ')');
				if (name.Contains(".") ) name = name.Substring(name.LastIndexOf('.') + 1);
				this.Hook(current, name);
				if (i == parts.Length - 1)
				{
					this.leafOwner = current;
					this.leafName = name;
				}
				current = Read(current, name, out found);
				if (!found) break;
			}
			if (current == null && parts.Length > 0 && this.leafOwner == null) found = false;
			if (this.ParentBinding.Mode == BindingMode.OneTime && this.unhooks.Count > 0) this.Unhook();
			this.UpdateTarget(found ? current : this.ParentBinding.FallbackValue ?? DependencyProperty.UnsetValue);
		}

		private void UpdateTarget(object value)
		{
			Binding b = this.ParentBinding;
			if (value != DependencyProperty.UnsetValue && b.Converter != null)
				value = b.Converter.Convert(value, this.property.PropertyType, b.ConverterParameter, b.ConverterCulture ?? CultureInfo.CurrentCulture);
			if (value != DependencyProperty.UnsetValue && b.StringFormat != null)
				value = string.Format(CultureInfo.CurrentCulture, b.StringFormat.Contains("{") ? b.StringFormat : "{0:" + b.StringFormat + "}", value);
			if (value == null && b.TargetNullValue != null) value = b.TargetNullValue;
			this.updatingTarget = true;
			try
			{
				if (value == DependencyProperty.UnsetValue) this.target.SetValue(this.property, this.property.DefaultValue);
				else this.target.SetValue(this.property, Xaml.XamlValue.ConvertTo(value, this.property.PropertyType));
			}
			finally
			{
				this.updatingTarget = false;
			}
		}

		private void TargetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			if (e.Property != this.property || this.updatingTarget || this.leafOwner == null) return;
			this.UpdateSource();
		}

		public void UpdateSource()
		{
			if (this.leafOwner == null) return;
			object value = this.target.GetValue(this.property);
			Binding b = this.ParentBinding;
			if (this.leafOwner is DependencyObject dobj && DependencyProperty.Find(dobj.GetType(), this.leafName) is DependencyProperty dp)
			{
				// Here ConvertBack is always given the current culture, even when the binding sets
				// ConverterCulture, which the phone passes to the converter instead.
				if (b.Converter != null) value = b.Converter.ConvertBack(value, dp.PropertyType, b.ConverterParameter, CultureInfo.CurrentCulture);
				dobj.SetValue(dp, value);
				return;
			}
			PropertyInfo info = this.leafOwner.GetType().GetProperty(this.leafName);
			if (info == null || !info.CanWrite) return;
			if (b.Converter != null) value = b.Converter.ConvertBack(value, info.PropertyType, b.ConverterParameter, CultureInfo.CurrentCulture);
			info.SetValue(this.leafOwner, Xaml.XamlValue.ConvertTo(value, info.PropertyType));
		}

		private void Hook(object owner, string name)
		{
			if (owner is DependencyObject d && DependencyProperty.Find(d.GetType(), name) is DependencyProperty dp)
			{
				Action<DependencyObject, DependencyPropertyChangedEventArgs> handler = (s, e) => { if (e.Property == dp) this.Refresh(); };
				d.EffectiveValueChanged += handler;
				this.unhooks.Add(() => d.EffectiveValueChanged -= handler);
			}
			else if (owner is INotifyPropertyChanged npc)
			{
				PropertyChangedEventHandler handler = (s, e) => { if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == name) this.Refresh(); };
				npc.PropertyChanged += handler;
				this.unhooks.Add(() => npc.PropertyChanged -= handler);
			}
		}

		private static object Read(object owner, string name, out bool found)
		{
			found = true;
			if (owner is DependencyObject d && DependencyProperty.Find(d.GetType(), name) is DependencyProperty dp) return d.GetValue(dp);
			PropertyInfo info = owner.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
			// The phone resolves indexed path steps such as Items[0]. In this stub, a bracketed
			// step finds no property, so found is false and the binding shows its FallbackValue,
			// or the property's default if none is set.
			if (info == null || info.GetIndexParameters().Length > 0)
			{
				found = false;
				return null;
			}
			return info.GetValue(owner);
		}
	}
}
