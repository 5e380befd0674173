// Stand-in for the Windows Phone 8 XAML runtime (System.Windows): the dependency property system.
// Plain: values are stored per object (local value, then style value, then default), change callbacks run.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Threading;

namespace System.Windows
{
	public delegate void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e);

	public partial class PropertyMetadata
	{
		public PropertyMetadata(object defaultValue) : this(defaultValue, null) { }
		public PropertyMetadata(PropertyChangedCallback propertyChangedCallback) : this(null, propertyChangedCallback) { }
		public PropertyMetadata(object defaultValue, PropertyChangedCallback propertyChangedCallback)
		{
			this.DefaultValue = defaultValue;
			this.PropertyChangedCallback = propertyChangedCallback;
		}
		public object DefaultValue { get; set; }
		public PropertyChangedCallback PropertyChangedCallback { get; set; }
	}

	public partial struct DependencyPropertyChangedEventArgs
	{
		public DependencyPropertyChangedEventArgs(DependencyProperty property, object oldValue, object newValue)
		{
			this.Property = property;
			this.OldValue = oldValue;
			this.NewValue = newValue;
		}
		public DependencyProperty Property { get; }
		public object OldValue { get; }
		public object NewValue { get; }
	}

	public sealed partial class DependencyProperty
	{
		public static readonly object UnsetValue = new object();
		private static readonly Dictionary<(Type, string), DependencyProperty> Registered = new Dictionary<(Type, string), DependencyProperty>();

		private DependencyProperty(string name, Type propertyType, Type ownerType, PropertyMetadata metadata, bool attached)
		{
			this.Name = name;
			this.PropertyType = propertyType;
			this.OwnerType = ownerType;
			this.Metadata = metadata;
			this.IsAttached = attached;
		}

		public string Name { get; }
		public Type PropertyType { get; }
		public Type OwnerType { get; }
		public bool IsAttached { get; }
		internal PropertyMetadata Metadata { get; }

		public static DependencyProperty Register(string name, Type propertyType, Type ownerType, PropertyMetadata typeMetadata)
		{
			return Add(new DependencyProperty(name, propertyType, ownerType, typeMetadata, false));
		}

		public static DependencyProperty RegisterAttached(string name, Type propertyType, Type ownerType, PropertyMetadata defaultMetadata)
		{
			return Add(new DependencyProperty(name, propertyType, ownerType, defaultMetadata, true));
		}

		private static DependencyProperty Add(DependencyProperty property)
		{
			lock (Registered)
				Registered[(property.OwnerType, property.Name)] = property;
			return property;
		}

		internal object DefaultValue
		{
			get
			{
				if (this.Metadata != null && this.Metadata.DefaultValue != null)
					return this.Metadata.DefaultValue;
				return this.PropertyType.IsValueType && this.PropertyType != typeof(void) ? Activator.CreateInstance(this.PropertyType) : null;
			}
		}

		/// <summary>Finds the property registered under this name by the type or one of its bases.</summary>
		internal static DependencyProperty Find(Type type, string name)
		{
			for (Type t = type; t != null; t = t.BaseType)
			{
				RuntimeHelpersRun(t);
				lock (Registered)
					if (Registered.TryGetValue((t, name), out DependencyProperty property))
						return property;
			}
			return null;
		}

		private static void RuntimeHelpersRun(Type t)
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(t.TypeHandle);
		}

		public override string ToString() { return this.Name; }
	}

	public partial class DependencyObject
	{
		private readonly Dictionary<DependencyProperty, object> localValues = new Dictionary<DependencyProperty, object>();
		private readonly Dictionary<DependencyProperty, object> styleValues = new Dictionary<DependencyProperty, object>();
		private readonly Dictionary<DependencyProperty, object> themeValues = new Dictionary<DependencyProperty, object>();

		/// <summary>Raised after any property's effective value changed (bindings and template bindings listen).</summary>
		internal event Action<DependencyObject, DependencyPropertyChangedEventArgs> EffectiveValueChanged;

		/// <summary>
		/// Reads Dispatcher.Current on each call instead of keeping the dispatcher of the thread
		/// that created the object, as Silverlight does, so the result depends on where the caller
		/// runs.
		/// </summary>
		public Dispatcher Dispatcher { get { return Dispatcher.Current; } }

		public object GetValue(DependencyProperty dp)
		{
			if (this.localValues.TryGetValue(dp, out object value)) return value;
			if (this.styleValues.TryGetValue(dp, out value)) return value;
			if (this.themeValues.TryGetValue(dp, out value)) return value;
			return this.GetInheritedOrDefault(dp);
		}

		internal virtual object GetInheritedOrDefault(DependencyProperty dp)
		{
			return dp.DefaultValue;
		}

		public object ReadLocalValue(DependencyProperty dp)
		{
			return this.localValues.TryGetValue(dp, out object value) ? value : DependencyProperty.UnsetValue;
		}

		public void SetValue(DependencyProperty dp, object value)
		{
			this.Set(this.localValues, dp, value);
		}

		public void ClearValue(DependencyProperty dp)
		{
			object old = this.GetValue(dp);
			if (this.localValues.Remove(dp))
				this.Changed(dp, old, this.GetValue(dp));
		}

		internal void SetStyleValue(DependencyProperty dp, object value) { this.Set(this.styleValues, dp, value); }

		internal void SetThemeValue(DependencyProperty dp, object value) { this.Set(this.themeValues, dp, value); }

		internal bool HasLocalValue(DependencyProperty dp) { return this.localValues.ContainsKey(dp); }

		private void Set(Dictionary<DependencyProperty, object> layer, DependencyProperty dp, object value)
		{
			if (value == DependencyProperty.UnsetValue)
			{
				object before = this.GetValue(dp);
				if (layer.Remove(dp))
					this.Changed(dp, before, this.GetValue(dp));
				return;
			}
			// A value of the wrong type is converted where possible: a string becomes an enum, and
			// an IConvertible goes through Convert.ChangeType with the invariant culture.
			// Otherwise it is stored as given. Silverlight's SetValue throws an ArgumentException
			// for a value that does not fit the registered property type.
			value = Coerce(dp, value);
			object old = this.GetValue(dp);
			layer[dp] = value;
			this.Changed(dp, old, this.GetValue(dp));
		}

		internal static object Coerce(DependencyProperty dp, object value)
		{
			if (value == null || dp.PropertyType.IsInstanceOfType(value)) return value;
			Type target = Nullable.GetUnderlyingType(dp.PropertyType) ?? dp.PropertyType;
			if (target.IsEnum && value is string s) return Enum.Parse(target, s);
			if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(target) && !target.IsEnum)
			{
				try { return Convert.ChangeType(value, target, Globalization.CultureInfo.InvariantCulture); }
				catch (Exception) { }
			}
			return value;
		}

		private void Changed(DependencyProperty dp, object oldValue, object newValue)
		{
			if (Equals(oldValue, newValue))
				return;
			var args = new DependencyPropertyChangedEventArgs(dp, oldValue, newValue);
			this.OnPropertyChanged(args);
			dp.Metadata?.PropertyChangedCallback?.Invoke(this, args);
			this.EffectiveValueChanged?.Invoke(this, args);
		}

		/// <summary>The element's own reaction to a change, before the metadata's callback.</summary>
		internal virtual void OnPropertyChanged(DependencyPropertyChangedEventArgs e) { }
	}
}
