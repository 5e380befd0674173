using System.Windows;

namespace Infragistics.Controls.Grids
{
	/// <summary>
	/// A choice that acts on one <see cref="Field"/> of the items of a <see cref="XamList"/>.
	/// </summary>
	public class Preset : DependencyObject
	{
		#region Field

		/// <summary>
		/// Identifies the <see cref="Field"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty FieldProperty = DependencyProperty.Register("Field", typeof(string), typeof(Preset), new PropertyMetadata(null));

		/// <summary>
		/// Gets/sets the name of the item property the preset acts on.
		/// </summary>
		public string Field
		{
			get { return (string)this.GetValue(FieldProperty); }
			set { this.SetValue(FieldProperty, value); }
		}

		#endregion //Field
	}
}
