using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Base class of the tick marks drawn along a scale.
	/// </summary>
	public class TickMark : Control
	{
		/// <summary>
		/// Creates a new instance of the TickMark class.
		/// </summary>
		public TickMark()
		{
			this.DefaultStyleKey = typeof(TickMark);
		}

		#region Stroke Property
		/// <summary>
		/// Identifies the <see cref="Stroke"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty StrokeProperty = DependencyProperty.Register("Stroke",
		typeof(Brush), typeof(TickMark), new PropertyMetadata(null));

		/// <summary>
		/// Gets or sets the brush of the tick mark.
		/// </summary>
		public Brush Stroke
		{
			get
			{
				return (Brush)this.GetValue(StrokeProperty);
			}
			set
			{
				this.SetValue(StrokeProperty, value);
			}
		}
		#endregion // Stroke
	}
}
