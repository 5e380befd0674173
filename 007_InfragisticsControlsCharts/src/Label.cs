using System.Windows;
using System.Windows.Controls;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// A text label placed at a value of a scale.
	/// </summary>
	public class Label : Control
	{
		/// <summary>
		/// Creates a new instance of the Label class.
		/// </summary>
		public Label()
		{
			this.DefaultStyleKey = typeof(Label);
		}

		#region Text Property
		/// <summary>
		/// Identifies the <see cref="Text"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text",
		typeof(string), typeof(Label), new PropertyMetadata(null));

		/// <summary>
		/// Gets or sets the text of the label.
		/// </summary>
		public string Text
		{
			get
			{
				return (string)this.GetValue(TextProperty);
			}
			set
			{
				this.SetValue(TextProperty, value);
			}
		}
		#endregion // Text

		/// <summary>
		/// Gets or sets the scale value the label stands for.
		/// </summary>
		internal double Value { get; set; }
	}
}
