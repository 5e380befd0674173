using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Automation.Peers;
namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// A class representing the marker (target or color bar) inside a <see cref="XamLinearGauge"/>, and
	/// is typically filled with the <see cref="Control.Foreground"/> property of that gauge.
	/// </summary>
	/// <remarks>
	/// <para class="body">
	/// Property(s) of Note: <see cref="LinearGaugeBarMarker.Stroke"/>
	/// </para>
	/// </remarks>
	public class LinearGaugeBarMarker : GaugeBarMarkerBase, IHaveZIndex
    {
		#region Properties
		#region Public Properties
		#region ZIndex
		/// <summary>
		/// Identifies the <see cref="ZIndex"/> dependency property.
		/// </summary>
		/// <seealso cref="ZIndex"/>
		public static readonly DependencyProperty ZIndexProperty = DependencyProperty.Register("ZIndex", typeof(int), typeof(LinearGaugeBarMarker), new PropertyMetadata(0));
		/// <summary>
		/// Gets or sets the vertical ordering position of the affected element. 
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// If two elements are overlapping within a canvas, you can set the vertical position of the elements 
		/// to affect the order in which they appear on a rendered application.
		/// </para>
		/// </remarks>
		/// <seealso cref="ZIndexProperty"> ZIndexProperty</seealso>
		/// <value>Specifies the vertical order of a particular element.</value>
		public int ZIndex
		{
			get
			{
				return (int)GetValue(ZIndexProperty);
			}
			set
			{
				this.SetValue(ZIndexProperty, value);
			}
		} // ZIndex
		#endregion // ZIndex
		#region Stroke
		/// <summary>
		/// Identifies the <see cref="Stroke"/> dependency property.
		/// </summary>
		/// <seealso cref="Stroke"/>
		public static readonly DependencyProperty StrokeProperty = DependencyProperty.Register("Stroke", typeof(Brush), typeof(LinearGaugeBarMarker), new PropertyMetadata(null));
		/// <summary>
		/// Gets or sets the outline for the target bar.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// To give the BarMarker a border, use this property.
		/// </para>
		/// </remarks>
		/// <seealso cref="StrokeProperty"/>
		/// <value>A <see cref="Brush"/> to fill this BarMarker's outline.</value>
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
		} // Stroke
		#endregion // Stroke
		#endregion // Public Properties
		#endregion // Properties
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="LinearGaugeBarMarker"/> class.
		/// </summary>
		public LinearGaugeBarMarker()
		{
			this.DefaultStyleKey = typeof(LinearGaugeBarMarker);
		} // LinearGaugeBarMarker
		#endregion // Constructor
		#region Methods
		#region Internal Methods
		/// <summary>
		/// Updates the drawing or any child elements when the gauge is drawn or resized.
		/// </summary>
		/// <param name="gaugeScale">The <see cref="GaugeScaleBase"/> of a <see cref="XamLinearGauge"/> .</param>
		internal override void UpdatePosition(GaugeScaleBase gaugeScale)
		{
			// Map converts a scale value into a position along the gauge in frame coordinates.
			double buttPointValue = gaugeScale.Map(this.Value);
			// StartExtent and EndExtent are fractions of the breadth. For example, a breadth of
			// 100 with extents 0.2 and 0.6 places the bar from 20 to 60, 40 thick.
			double actualExtentStart = gaugeScale.Breadth * this.StartExtent;
			double actualExtentEnd = gaugeScale.Breadth * this.EndExtent;
			// The bar always grows from the start of the scale, so its length is the mapped
			// distance between ScaleStart and Value.
			double initialValue = gaugeScale.Map(gaugeScale.ScaleStart);
			double actualLength = Math.Abs(buttPointValue - initialValue);

			if (gaugeScale.Orientation == System.Windows.Controls.Orientation.Horizontal)
			{
				this.Width = actualLength;
				Canvas.SetTop(this, actualExtentStart);

				// On a reversed scale the start maps to the right end, so the bar's left edge is
				// moved back by its length to keep it running leftward from there.
				if (gaugeScale.IsReversed)
					initialValue -= actualLength;

				Canvas.SetLeft(this, initialValue);
				// Math.Abs allows EndExtent to be below StartExtent without producing a negative
				// size, although the position still uses StartExtent.
				this.Height = Math.Abs(actualExtentEnd - actualExtentStart);
			}
			else
			{
				this.Height = actualLength;
				Canvas.SetLeft(this, actualExtentStart);
				this.Width = Math.Abs(actualExtentEnd - actualExtentStart);

				// The vertical case anchors at the mapped value, not the start. On a reversed
				// scale the top edge is shifted back by the length.
				if (gaugeScale.IsReversed)
					buttPointValue -= actualLength;

				Canvas.SetTop(this, buttPointValue);
			}
		} // UpdatePosition

        /// <summary>
        /// Creates <see cref="AutomationPeer"/> for this <see cref="LinearGaugeBarMarker"/>.
        /// </summary>
        /// <returns>The <see cref="AutomationPeer"/> instance.</returns>
        protected override AutomationPeer OnCreateAutomationPeer()
		{
			return new Infragistics.Controls.Charts.AutomationPeers.LinearGaugeBarMarkerAutomationPeer(this);
        } // OnCreateAutomationPeer
		#endregion // Internal Methods
		#endregion // Methods
	} // LinearGaugeBarMarker
} // Infragistics.Controls.Charts
