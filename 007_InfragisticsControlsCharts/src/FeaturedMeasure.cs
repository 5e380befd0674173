using System;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// The bar of a <see cref="XamBulletGraph"/> that shows the measured value, filling its scale from the start
	/// up to <see cref="GaugeBarMarkerBase.Value"/>.
	/// </summary>
	public class FeaturedMeasure : GaugeBarMarkerBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="FeaturedMeasure"/> class.
		/// </summary>
		public FeaturedMeasure()
		{
			this.DefaultStyleKey = typeof(FeaturedMeasure);
		}

		/// <summary>
		/// Gets or sets the bullet graph this measure belongs to.
		/// </summary>
		internal XamBulletGraph BulletGraph { get; set; }

		/// <summary>
		/// Places and sizes the bar on the given scale.
		/// </summary>
		internal override void UpdatePosition(GaugeScaleBase gaugeScale)
		{
			FeaturedMeasure.PlaceBar(this, gaugeScale);
		}

		/// <summary>
		/// Places a bar from the start of the scale to the bar's value, across the scale from its start extent to
		/// its end extent (fractions of the breadth).
		/// </summary>
		internal static void PlaceBar(GaugeBarMarkerBase bar, GaugeScaleBase gaugeScale)
		{
			double start = gaugeScale.Map(gaugeScale.ScaleStart);
			double end = gaugeScale.Map(bar.Value);
			double extentStart = gaugeScale.Breadth * bar.StartExtent;
			double extentEnd = gaugeScale.Breadth * bar.EndExtent;

			if (gaugeScale.Orientation == Orientation.Horizontal)
			{
				Canvas.SetLeft(bar, Math.Min(start, end));
				Canvas.SetTop(bar, Math.Min(extentStart, extentEnd));
				bar.Width = Math.Abs(end - start);
				bar.Height = Math.Abs(extentEnd - extentStart);
			}
			else
			{
				Canvas.SetTop(bar, Math.Min(start, end));
				Canvas.SetLeft(bar, Math.Min(extentStart, extentEnd));
				bar.Height = Math.Abs(end - start);
				bar.Width = Math.Abs(extentEnd - extentStart);
			}
		}

		/// <summary>
		/// Creates <see cref="AutomationPeer"/> for this <see cref="FeaturedMeasure"/>.
		/// </summary>
		/// <returns>The <see cref="AutomationPeer"/> instance.</returns>
		protected override AutomationPeer OnCreateAutomationPeer()
		{
			return new Infragistics.Controls.Charts.AutomationPeers.FeaturedMeasureAutomationPeer(this);
		}
	}
}
