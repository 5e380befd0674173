using System.Windows;

namespace Infragistics.Controls.Grids
{
	/// <summary>
	/// A <see cref="Preset"/> that keeps the items whose <see cref="Preset.Field"/> compares with <see cref="Value"/>
	/// by <see cref="Operator"/>, or, when set, those that pass the <see cref="CustomFilter"/>.
	/// </summary>
	public class FilterPreset : Preset
	{
		#region Operator

		/// <summary>
		/// Identifies the <see cref="Operator"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty OperatorProperty = DependencyProperty.Register("Operator", typeof(ComparisonOperator), typeof(FilterPreset), new PropertyMetadata(ComparisonOperator.Equals));

		/// <summary>
		/// Gets/sets the comparison made between the field and <see cref="Value"/>.
		/// </summary>
		public ComparisonOperator Operator
		{
			get { return (ComparisonOperator)this.GetValue(OperatorProperty); }
			set { this.SetValue(OperatorProperty, value); }
		}

		#endregion //Operator

		#region Value

		/// <summary>
		/// Identifies the <see cref="Value"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(object), typeof(FilterPreset), new PropertyMetadata(null));

		/// <summary>
		/// Gets/sets the value the field is compared with.
		/// </summary>
		public object Value
		{
			get { return this.GetValue(ValueProperty); }
			set { this.SetValue(ValueProperty, value); }
		}

		#endregion //Value

		#region CustomFilter

		/// <summary>
		/// Identifies the <see cref="CustomFilter"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CustomFilterProperty = DependencyProperty.Register("CustomFilter", typeof(ICustomFilter), typeof(FilterPreset), new PropertyMetadata(null));

		/// <summary>
		/// Gets/sets a filter that decides for each item, given <see cref="Value"/>, in place of the comparison.
		/// </summary>
		public ICustomFilter CustomFilter
		{
			get { return (ICustomFilter)this.GetValue(CustomFilterProperty); }
			set { this.SetValue(CustomFilterProperty, value); }
		}

		#endregion //CustomFilter
	}
}
