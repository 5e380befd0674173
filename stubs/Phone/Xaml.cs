// Stand-in for the Windows Phone 8 XAML runtime: a small reader for the parts' Themes/generic.xaml, covering only what
// those files use: elements, attributes, attached properties, property elements, x:Name, x:Key with StaticResource,
// Style/Setter, ControlTemplate, DataTemplate, {TemplateBinding}, {Binding} and visual state groups.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using System.Xml.Linq;

namespace System.Windows.Xaml
{
	/// <summary>The default styles of each assembly, read from its embedded Themes/generic.xaml.</summary>
	internal static class ThemeStyles
	{
		private static readonly Dictionary<Assembly, Dictionary<Type, Style>> Cache = new Dictionary<Assembly, Dictionary<Type, Style>>();

		internal static Style Find(Type key)
		{
			Dictionary<Type, Style> styles;
			lock (Cache)
				if (!Cache.TryGetValue(key.Assembly, out styles))
					Cache[key.Assembly] = styles = Load(key.Assembly);
			return styles.TryGetValue(key, out Style style) ? style : null;
		}

		private static Dictionary<Type, Style> Load(Assembly assembly)
		{
			var styles = new Dictionary<Type, Style>();
			using (Stream stream = assembly.GetManifestResourceStream("Themes/generic.xaml"))
			{
				if (stream == null) return styles;
				XElement root = XDocument.Load(stream).Root;
				var context = new XamlContext(assembly);
				foreach (XElement element in root.Elements())
				{
					object value = context.Create(element, null, new Dictionary<string, DependencyObject>());
					string key = (string)element.Attribute(XamlContext.X + "Key");
					if (key != null) context.Resources[key] = value;
					else if (value is Style style && style.TargetType != null) styles[style.TargetType] = style;
				}
			}
			return styles;
		}
	}

	/// <summary>A template's element tree, built anew for each use.</summary>
	internal sealed class XamlNode
	{
		private readonly XamlContext context;
		private readonly XElement element;

		internal XamlNode(XamlContext context, XElement element) { this.context = context; this.element = element; }

		internal DependencyObject Build(DependencyObject templatedParent, Dictionary<string, DependencyObject> names)
		{
			return this.context.Create(this.element, templatedParent, names) as DependencyObject;
		}
	}

	/// <summary>A setter's value written as text, converted when the property it sets is known.</summary>
	internal sealed class XamlValue
	{
		private readonly XamlContext context;
		private readonly string text;

		internal XamlValue(XamlContext context, string text) { this.context = context; this.text = text; }

		internal object Create(Type type, DependencyObject owner) { return this.context.Convert(this.text, type); }

		internal static object ConvertTo(object value, Type type)
		{
			if (value == null || type.IsInstanceOfType(value)) return value;
			if (value is string s) return new XamlContext(null).Convert(s, type);
			Type target = Nullable.GetUnderlyingType(type) ?? type;
			if (target == typeof(string)) return value.ToString();
			if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(target) && !target.IsEnum)
				try { return System.Convert.ChangeType(value, target, CultureInfo.InvariantCulture); } catch (Exception) { }
			return value;
		}
	}

	/// <summary>Keeps a template element's property equal to its templated parent's.</summary>
	internal static class TemplateBinding
	{
		internal static void Attach(DependencyObject source, DependencyProperty sourceProperty, DependencyObject target, DependencyProperty targetProperty)
		{
			if (source == null || sourceProperty == null) return;
			target.SetValue(targetProperty, XamlValue.ConvertTo(source.GetValue(sourceProperty), targetProperty.PropertyType));
			source.EffectiveValueChanged += (d, e) =>
			{
				if (e.Property == sourceProperty) target.SetValue(targetProperty, XamlValue.ConvertTo(e.NewValue, targetProperty.PropertyType));
			};
		}
	}

	internal sealed class XamlContext
	{
		internal static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";
		private const string Presentation = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
		private static readonly string[] PlatformNamespaces =
		{
			"System.Windows.Controls", "System.Windows.Controls.Primitives", "System.Windows.Shapes", "System.Windows",
			"System.Windows.Media", "System.Windows.Media.Animation", "System.Windows.Media.Imaging", "Microsoft.Phone.Controls",
		};

		private readonly Assembly assembly;
		internal readonly Dictionary<string, object> Resources = new Dictionary<string, object>();

		internal XamlContext(Assembly assembly) { this.assembly = assembly; }

		// ---- types and properties ----

		internal Type ResolveType(XNamespace ns, string name)
		{
			string uri = ns.NamespaceName;
			if (uri == Presentation || uri.Length == 0)
			{
				Assembly platform = typeof(UIElement).Assembly;
				foreach (string n in PlatformNamespaces)
				{
					Type t = platform.GetType(n + "." + name);
					if (t != null) return t;
				}
			}
			else if (uri.StartsWith("clr-namespace:"))
			{
				string[] parts = uri.Substring("clr-namespace:".Length).Split(';');
				Assembly a = this.assembly ?? typeof(UIElement).Assembly;
				foreach (string part in parts.Skip(1))
					if (part.StartsWith("assembly=")) a = Assembly.Load(part.Substring("assembly=".Length));
				Type t = a.GetType(parts[0] + "." + name);
				if (t != null) return t;
			}
			// An unknown element type throws InvalidOperationException in this stub, whereas the
			// platform's XAML parser reports such failures as XamlParseException.
			throw new InvalidOperationException("generic.xaml: unknown type " + name + " in " + uri);
		}

		private Type ResolveTypeName(XElement scope, string qualified)
		{
			int colon = qualified.IndexOf(':');
			XNamespace ns = colon < 0 ? scope.GetDefaultNamespace() : scope.GetNamespaceOfPrefix(qualified.Substring(0, colon));
			return this.ResolveType(ns, colon < 0 ? qualified : qualified.Substring(colon + 1));
		}

		private XElement scopeForProperties;

		/// <summary>"Name" on the type, or "Owner.Name" for an attached property.</summary>
		internal DependencyProperty ResolveProperty(Type type, string name)
		{
			int dot = name.LastIndexOf('.');
			if (dot >= 0)
			{
				type = this.scopeForProperties != null ? this.ResolveTypeName(this.scopeForProperties, name.Substring(0, dot)) : type;
				name = name.Substring(dot + 1);
			}
			FieldInfo field = type.GetField(name + "Property", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
			if (field != null && field.GetValue(null) is DependencyProperty dp) return dp;
			return DependencyProperty.Find(type, name);
		}

		// ---- building ----

		internal object Create(XElement element, DependencyObject templatedParent, Dictionary<string, DependencyObject> names)
		{
			Type type = this.ResolveType(element.Name.Namespace, element.Name.LocalName);
			if (type == typeof(Style)) return this.CreateStyle(element);
			object obj = Activator.CreateInstance(type);
			if (obj is FrameworkTemplate template)
			{
				XElement content = element.Elements().FirstOrDefault();
				if (content != null) template.Content = new XamlNode(this, content);
				return obj;
			}
			if (obj is FrameworkElement fe && templatedParent != null) fe.TemplatedParent = templatedParent;
			foreach (XAttribute attribute in element.Attributes())
			{
				if (attribute.IsNamespaceDeclaration || attribute.Name == X + "Key" || attribute.Name == X + "Class") continue;
				if (attribute.Name == X + "Name" || attribute.Name.LocalName == "Name" && attribute.Name.Namespace == XNamespace.None)
				{
					if (obj is DependencyObject d) names[attribute.Value] = d;
					this.SetProperty(element, obj, "Name", attribute.Value, templatedParent);
					continue;
				}
				string prefix = attribute.Name.Namespace == XNamespace.None ? null : element.GetPrefixOfNamespace(attribute.Name.Namespace);
				this.SetProperty(element, obj, prefix == null ? attribute.Name.LocalName : prefix + ":" + attribute.Name.LocalName, attribute.Value, templatedParent);
			}
			foreach (XElement child in element.Elements())
			{
				string local = child.Name.LocalName;
				int dot = local.IndexOf('.');
				if (dot > 0)
				{
					this.SetPropertyElement(element, obj, local, child, templatedParent, names);
					continue;
				}
				this.AddContent(obj, this.Create(child, templatedParent, names));
			}
			if (!element.HasElements && !string.IsNullOrWhiteSpace(element.Value))
				this.AddContent(obj, element.Value.Trim());
			if (obj is ContentPresenter presenter && templatedParent != null) presenter.BindToTemplatedParent();
			return obj;
		}

		private Style CreateStyle(XElement element)
		{
			var style = new Style();
			string target = (string)element.Attribute("TargetType");
			if (target != null) style.TargetType = this.ResolveTypeName(element, target);
			string basedOn = (string)element.Attribute("BasedOn");
			if (basedOn != null) style.BasedOn = this.Markup(basedOn, element, null, null, null) as Style;
			foreach (XElement s in element.Elements())
			{
				if (s.Name.LocalName != "Setter") continue;
				var setter = new Setter { PropertyName = (string)s.Attribute("Property"), Context = this };
				this.scopeForProperties = s;
				if (style.TargetType != null) setter.ResolveProperty(style.TargetType);
				this.scopeForProperties = null;
				string text = (string)s.Attribute("Value");
				if (text != null)
					setter.Value = text.StartsWith("{") ? this.Markup(text, s, null, null, null) : new XamlValue(this, text);
				else
				{
					XElement valueElement = s.Elements().FirstOrDefault(e => e.Name.LocalName == "Setter.Value")?.Elements().FirstOrDefault();
					if (valueElement != null) setter.Value = this.Create(valueElement, null, new Dictionary<string, DependencyObject>());
				}
				style.Setters.Add(setter);
			}
			return style;
		}

		private void SetProperty(XElement element, object obj, string name, string text, DependencyObject templatedParent)
		{
			Type type = obj.GetType();
			this.scopeForProperties = element;
			DependencyProperty dp = obj is DependencyObject ? this.ResolveProperty(type, name) : null;
			this.scopeForProperties = null;
			if (text.StartsWith("{") && !text.StartsWith("{}"))
			{
				if (text.StartsWith("{TemplateBinding"))
				{
					string sourceName = text.Substring("{TemplateBinding".Length).TrimEnd('}').Trim();
					if (dp != null && templatedParent != null)
						TemplateBinding.Attach(templatedParent, this.ResolveProperty(templatedParent.GetType(), sourceName), (DependencyObject)obj, dp);
					return;
				}
				if (text.StartsWith("{Binding"))
				{
					if (dp != null && obj is FrameworkElement fe) fe.SetBinding(dp, ParseBinding(text));
					return;
				}
				this.Assign(obj, name, dp, this.Markup(text, element, obj, dp, templatedParent));
				return;
			}
			Type target = dp?.PropertyType ?? type.GetProperty(name)?.PropertyType;
			if (target == null) return;
			this.Assign(obj, name, dp, this.Convert(text, target));
		}

		private void Assign(object obj, string name, DependencyProperty dp, object value)
		{
			if (dp != null) ((DependencyObject)obj).SetValue(dp, value);
			else obj.GetType().GetProperty(name)?.SetValue(obj, value);
		}

		private object Markup(string text, XElement scope, object obj, DependencyProperty dp, DependencyObject templatedParent)
		{
			string inner = text.Trim('{', '}').Trim();
			if (inner == "x:Null") return null;
			if (inner.StartsWith("StaticResource"))
			{
				string key = inner.Substring("StaticResource".Length).Trim();
				if (this.Resources.TryGetValue(key, out object value)) return value;
				// A missing key throws InvalidOperationException here, whereas the platform's
				// parser raises XamlParseException for an unresolved StaticResource.
				throw new InvalidOperationException("generic.xaml: no resource " + key);
			}
			if (inner.StartsWith("x:Type")) return this.ResolveTypeName(scope, inner.Substring("x:Type".Length).Trim());
			// Only x:Null, StaticResource and x:Type are read here; TemplateBinding and Binding
			// are handled in SetProperty. Any other markup extension throws
			// InvalidOperationException, whereas the platform's parser would raise
			// XamlParseException.
			throw new InvalidOperationException("generic.xaml: unsupported markup " + text);
		}

		private static Binding ParseBinding(string text)
		{
			string inner = text.Substring("{Binding".Length).TrimEnd('}').Trim();
			var binding = new Binding();
			foreach (string raw in inner.Split(','))
			{
				string part = raw.Trim();
				if (part.Length == 0) continue;
				int eq = part.IndexOf('=');
				if (eq < 0) { binding.Path = new PropertyPath(part); continue; }
				string key = part.Substring(0, eq).Trim(), value = part.Substring(eq + 1).Trim();
				// Keys other than Path, Mode, ElementName and RelativeSource, such as Converter or
				// ConverterParameter, are skipped without error in this stub, whereas the
				// platform's Binding markup applies them.
				switch (key)
				{
					case "Path": binding.Path = new PropertyPath(value); break;
					case "Mode": binding.Mode = (BindingMode)Enum.Parse(typeof(BindingMode), value); break;
					case "ElementName": binding.ElementName = value; break;
					case "RelativeSource":
						binding.RelativeSource = new RelativeSource(value.Contains("TemplatedParent") ? RelativeSourceMode.TemplatedParent : RelativeSourceMode.Self);
						break;
				}
			}
			return binding;
		}

		private void SetPropertyElement(XElement element, object obj, string local, XElement child, DependencyObject templatedParent, Dictionary<string, DependencyObject> names)
		{
			string name = local.Substring(local.IndexOf('.') + 1);
			string owner = local.Substring(0, local.IndexOf('.'));
			List<object> values = child.Elements().Select(e => this.Create(e, templatedParent, names)).ToList();
			if (owner == "VisualStateManager" && name == "VisualStateGroups")
			{
				var groups = VisualStateManager.GetVisualStateGroups((FrameworkElement)obj);
				foreach (object v in values) groups.Add((VisualStateGroup)v);
				return;
			}
			PropertyInfo info = obj.GetType().GetProperty(name);
			object current = info?.GetValue(obj);
			if (current is IList list && !(current is Array) && (values.Count != 1 || !(info.PropertyType.IsInstanceOfType(values[0])) || !info.CanWrite))
			{
				foreach (object v in values) list.Add(v);
				return;
			}
			if (values.Count == 0)
			{
				if (!string.IsNullOrWhiteSpace(child.Value)) this.SetProperty(element, obj, name, child.Value.Trim(), templatedParent);
				return;
			}
			this.scopeForProperties = element;
			DependencyProperty dp = obj is DependencyObject ? this.ResolveProperty(obj.GetType(), owner == element.Name.LocalName ? name : local) : null;
			this.scopeForProperties = null;
			this.Assign(obj, name, dp, values[0]);
		}

		private void AddContent(object obj, object content)
		{
			switch (obj)
			{
				case Panel panel: panel.Children.Add((UIElement)content); return;
				case Border border: border.Child = (UIElement)content; return;
				case ItemsControl items: items.Items.Add(content); return;
				case VisualStateGroup group: group.States.Add((VisualState)content); return;
				case VisualState state: state.Storyboard = (Media.Animation.Storyboard)content; return;
				case Media.Animation.Storyboard storyboard: storyboard.Children.Add((Media.Animation.Timeline)content); return;
				case PathGeometry geometry: geometry.Figures.Add((PathFigure)content); return;
				case PathFigure figure: figure.Segments.Add((PathSegment)content); return;
				case TextBlock text: text.Text = content as string; return;
			}
			var attribute = obj.GetType().GetCustomAttributes(typeof(ContentPropertyAttribute), true).OfType<ContentPropertyAttribute>().FirstOrDefault();
			string name = attribute?.Name ?? (obj is ContentControl || obj is ContentPresenter || obj is UserControl ? "Content" : null);
			if (name == null) throw new InvalidOperationException("generic.xaml: " + obj.GetType().Name + " takes no content");
			PropertyInfo info = obj.GetType().GetProperty(name);
			if (info.GetValue(obj) is IList list && !info.PropertyType.IsInstanceOfType(content)) list.Add(content);
			else if (obj is DependencyObject d && this.ResolveProperty(obj.GetType(), name) is DependencyProperty dp) d.SetValue(dp, content);
			else info.SetValue(obj, content);
		}

		// ---- text to values ----

		internal object Convert(string text, Type type)
		{
			Type t = Nullable.GetUnderlyingType(type) ?? type;
			CultureInfo inv = CultureInfo.InvariantCulture;
			if (t == typeof(string) || t == typeof(object)) return text;
			if (t == typeof(double)) return text == "Auto" ? double.NaN : double.Parse(text, inv);
			if (t == typeof(int)) return int.Parse(text, inv);
			if (t == typeof(bool)) return bool.Parse(text);
			if (t.IsEnum) return Enum.Parse(t, text, true);
			double[] numbers = t == typeof(Thickness) || t == typeof(Point) || t == typeof(Size) || t == typeof(Rect)
				? text.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(n => double.Parse(n, inv)).ToArray() : null;
			if (t == typeof(Thickness))
				return numbers.Length == 1 ? new Thickness(numbers[0]) : numbers.Length == 2 ? new Thickness(numbers[0], numbers[1], numbers[0], numbers[1]) : new Thickness(numbers[0], numbers[1], numbers[2], numbers[3]);
			if (t == typeof(Point)) return new Point(numbers[0], numbers[1]);
			if (t == typeof(Size)) return new Size(numbers[0], numbers[1]);
			if (t == typeof(Rect)) return new Rect(numbers[0], numbers[1], numbers[2], numbers[3]);
			if (t == typeof(Color)) return Color.Parse(text);
			if (typeof(Brush).IsAssignableFrom(t)) return new SolidColorBrush(Color.Parse(text));
			if (t == typeof(TimeSpan)) return TimeSpan.Parse(text, inv);
			if (t == typeof(Duration)) return new Duration(TimeSpan.Parse(text, inv));
			if (t == typeof(PropertyPath)) return new PropertyPath(text);
			if (t == typeof(Type)) return this.ResolveType(XNamespace.None, text);
			throw new InvalidOperationException("generic.xaml: cannot read \"" + text + "\" as " + t.Name);
		}
	}
}
