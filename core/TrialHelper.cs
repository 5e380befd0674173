using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace Infragistics
{
	/// <summary>
	/// Marks the controls of a trial build with a visible watermark.
	/// </summary>
	public static class TrialHelper
	{
		/// <summary>
		/// The name of the watermark element.
		/// </summary>
		public const string WatermarkName = "TrialWatermark";

		/// <summary>
		/// Follows the Content of a control that has one, which a window shows in a layer of its own on the page.
		/// </summary>
		private static readonly DependencyProperty ContentProperty = DependencyProperty.RegisterAttached("Content", typeof(object), typeof(TrialHelper), new PropertyMetadata(null, ContentChanged));

		/// <summary>
		/// Puts the trial watermark over the control each time it is loaded, on top of the panel at the root of its template
		/// (a border's child is first wrapped in a grid with it), and over its content wherever the control shows it.
		/// </summary>
		public static void SetWatermark(Control control)
		{
			control.Loaded += AddWatermark;
			control.SetBinding(ContentProperty, new Binding("Content") { Source = control });
		}

		private static void AddWatermark(object sender, RoutedEventArgs e)
		{
			Control control = (Control)sender;
			// Loaded comes before the layout pass that applies the template, so the template is applied here.
			control.ApplyTemplate();
			if (VisualTreeHelper.GetChildrenCount(control) == 0)
				return;
			DependencyObject root = VisualTreeHelper.GetChild(control, 0);
			Border border = root as Border;
			if (border != null)
			{
				root = border.Child;
				if (Find(root as Panel) == null)
				{
					Grid grid = new Grid();
					border.Child = grid;
					if (root != null)
						grid.Children.Add((UIElement)root);
					root = grid;
				}
			}
			if (root is Panel)
				Add((Panel)root);
		}

		private static void ContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			FrameworkElement content = e.NewValue as FrameworkElement;
			if (content != null)
				content.LayoutUpdated += (s, a) => { if (d.GetValue(ContentProperty) == content) AddOverHost(content); };
			else if (e.NewValue != null && Application.Current.RootVisual is FrameworkElement frame)
				frame.LayoutUpdated += (s, a) =>
				{
					// Content that is no element shows in a content control of a layer on the page's first panel.
					Panel page = XamVisualTreeHelper.FindVisualDescendant<Panel>(frame);
					if (d.GetValue(ContentProperty) == e.NewValue && page != null)
						foreach (ContentControl host in page.Children.OfType<Canvas>().SelectMany(layer => layer.Children.OfType<ContentControl>()).ToList())
							if (host.Content == e.NewValue)
								AddOverHost(host);
				};
		}

		/// <summary>
		/// Puts the watermark over the element that holds the content in a panel (a window's content control in its layer).
		/// </summary>
		private static void AddOverHost(UIElement host)
		{
			DependencyObject parent;
			while (!((parent = VisualTreeHelper.GetParent(host)) is Panel))
			{
				host = parent as UIElement;
				if (host == null)
					return;
			}
			TextBlock watermark = Add((Panel)parent);
			Canvas.SetLeft(watermark, Canvas.GetLeft(host) + (host.RenderSize.Width - watermark.ActualWidth) / 2);
			Canvas.SetTop(watermark, Canvas.GetTop(host) + (host.RenderSize.Height - watermark.ActualHeight) / 2);
		}

		private static TextBlock Find(Panel panel)
		{
			if (panel != null)
				foreach (UIElement child in panel.Children)
				{
					TextBlock existing = child as TextBlock;
					if (existing != null && existing.Name == WatermarkName)
						return existing;
				}
			return null;
		}

		private static TextBlock Add(Panel panel)
		{
			TextBlock watermark = Find(panel);
			if (watermark != null)
				return watermark;
			watermark = new TextBlock
			{
				Name = WatermarkName,
				Text = "Trial Version",
				Opacity = 0.5,
				IsHitTestVisible = false,
				HorizontalAlignment = HorizontalAlignment.Center,
				VerticalAlignment = VerticalAlignment.Center,
			};
			Grid.SetRowSpan(watermark, int.MaxValue);
			Grid.SetColumnSpan(watermark, int.MaxValue);
			panel.Children.Add(watermark);
			return watermark;
		}
	}
}
