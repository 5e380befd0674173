using System.Windows;
using System.Windows.Controls;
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
		/// Puts the trial watermark over the control each time it is loaded, on top of the panel at the root of its template.
		/// </summary>
		public static void SetWatermark(Control control)
		{
			control.Loaded += AddWatermark;
		}

		private static void AddWatermark(object sender, RoutedEventArgs e)
		{
			Control control = (Control)sender;
			// Loaded comes before the layout pass that applies the template, so the template is applied here.
			control.ApplyTemplate();
			if (VisualTreeHelper.GetChildrenCount(control) == 0)
				return;
			Panel root = VisualTreeHelper.GetChild(control, 0) as Panel;
			if (root == null)
				return;
			foreach (UIElement child in root.Children)
			{
				TextBlock existing = child as TextBlock;
				if (existing != null && existing.Name == WatermarkName)
					return;
			}
			TextBlock watermark = new TextBlock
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
			root.Children.Add(watermark);
		}
	}
}
