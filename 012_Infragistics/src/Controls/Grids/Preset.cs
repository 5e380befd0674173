using System.Windows;

namespace Infragistics.Controls.Grids
{
	/// <summary>
	/// A named choice that acts on one <see cref="Field"/> of the items of a <see cref="XamList"/>.
	/// </summary>
	public class Preset : DependencyObject
	{
		#region Name

		/// <summary>
		/// Identifies the <see cref="Name"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty NameProperty = DependencyProperty.Register("Name", typeof(string), typeof(Preset), new PropertyMetadata(null));

		/// <summary>
		/// Gets/sets the name the preset is chosen by.
		/// </summary>
		public string Name
		{
			get { return (string)this.GetValue(NameProperty); }
			set { this.SetValue(NameProperty, value); }
		}

		#endregion //Name

		#region DisplayText

		/// <summary>
		/// Identifies the <see cref="DisplayText"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DisplayTextProperty = DependencyProperty.Register("DisplayText", typeof(string), typeof(Preset), new PropertyMetadata(null));

		/// <summary>
		/// Gets/sets the text shown for the preset.
		/// </summary>
		public string DisplayText
		{
			get { return (string)this.GetValue(DisplayTextProperty); }
			set { this.SetValue(DisplayTextProperty, value); }
		}

		#endregion //DisplayText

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
