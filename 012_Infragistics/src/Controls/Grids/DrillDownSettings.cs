using System.Windows;

namespace Infragistics.Controls.Grids
{
	/// <summary>
	/// Determines how a drill-down into an item of a <see cref="XamList"/> is performed.
	/// </summary>
	public class DrillDownSettings : DependencyObject
	{
		#region DrillDownTargetPath

		/// <summary>
		/// Identifies the <see cref="DrillDownTargetPath"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DrillDownTargetPathProperty = DependencyProperty.Register("DrillDownTargetPath", typeof(string), typeof(DrillDownSettings), new PropertyMetadata(null));

		/// <summary>
		/// Gets/sets the path, from the drilled item, of the collection shown in its place.
		/// </summary>
		public string DrillDownTargetPath
		{
			get { return (string)this.GetValue(DrillDownTargetPathProperty); }
			set { this.SetValue(DrillDownTargetPathProperty, value); }
		}

		#endregion //DrillDownTargetPath
	}
}
