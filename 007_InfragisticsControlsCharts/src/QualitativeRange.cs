using System.Windows.Automation.Peers;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// A band of a <see cref="QuantitativeScale"/> (poor, fair, good...), filling the scale from its start up to
	/// <see cref="GaugeBarMarkerBase.Value"/>; narrower ranges are drawn over wider ones.
	/// </summary>
	public class QualitativeRange : GaugeBarMarkerBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="QualitativeRange"/> class.
		/// </summary>
		public QualitativeRange()
		{
			this.DefaultStyleKey = typeof(QualitativeRange);
		}

		/// <summary>
		/// Places and sizes the band on the given scale.
		/// </summary>
		internal override void UpdatePosition(GaugeScaleBase gaugeScale)
		{
			FeaturedMeasure.PlaceBar(this, gaugeScale);
		}

		/// <summary>
		/// Creates <see cref="AutomationPeer"/> for this <see cref="QualitativeRange"/>.
		/// </summary>
		/// <returns>The <see cref="AutomationPeer"/> instance.</returns>
		protected override AutomationPeer OnCreateAutomationPeer()
		{
			return new Infragistics.Controls.Charts.AutomationPeers.QualitativeRangeAutomationPeer(this);
		}
	}
}
