using System;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// The target mark of a <see cref="XamBulletGraph"/>: a line across the scale, centred on
	/// <see cref="GaugeNeedleBase.Value"/>.
	/// </summary>
	public class ComparativeMeasure : GaugeNeedleBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ComparativeMeasure"/> class.
		/// </summary>
		public ComparativeMeasure()
		{
			this.DefaultStyleKey = typeof(ComparativeMeasure);
		}

		/// <summary>
		/// Gets or sets the bullet graph this measure belongs to.
		/// </summary>
		internal XamBulletGraph BulletGraph { get; set; }

		/// <summary>
		/// Centres the mark on its value and spans it across the scale from its start extent to its end extent.
		/// </summary>
		internal override void UpdatePosition(GaugeScaleBase gaugeScale)
		{
			double position = gaugeScale.Map(this.Value);
			double extentStart = gaugeScale.Breadth * this.StartExtent;
			double extent = Math.Max(0, gaugeScale.Breadth * this.EndExtent - extentStart);

			if (gaugeScale.Orientation == Orientation.Horizontal)
			{
				double thickness = double.IsNaN(this.Width) ? 0 : this.Width;
				Canvas.SetLeft(this, position - thickness / 2);
				Canvas.SetTop(this, extentStart);
				this.Height = extent;
			}
			else
			{
				double thickness = double.IsNaN(this.Height) ? 0 : this.Height;
				Canvas.SetTop(this, position - thickness / 2);
				Canvas.SetLeft(this, extentStart);
				this.Width = extent;
			}
		}

		/// <summary>
		/// Creates <see cref="AutomationPeer"/> for this <see cref="ComparativeMeasure"/>.
		/// </summary>
		/// <returns>The <see cref="AutomationPeer"/> instance.</returns>
		protected override AutomationPeer OnCreateAutomationPeer()
		{
			return new Infragistics.Controls.Charts.AutomationPeers.ComparativeMeasureAutomationPeer(this);
		}
	}
}
