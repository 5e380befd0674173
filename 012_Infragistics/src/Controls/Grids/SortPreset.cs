using Infragistics.Controls.Interactions;
using System.Windows;

namespace Infragistics.Controls.Grids
{
	/// <summary>
	/// Represents a <see cref="Preset"/> that can be used in conjunction with <see cref="SortPresetCollection"/>.
	/// </summary>
	public class SortPreset : Preset
	{
		#region Base Class Overrides

		#region Additional Dependency Properties

		#region IsCaseSensitive

		/// <summary>
		/// Identifies the <see cref="IsCaseSensitive"/> dependency property.
		/// </summary>
		/// <seealso cref="IsCaseSensitive"/> 
		public static readonly DependencyProperty IsCaseSensitiveProperty = DependencyProperty.Register("IsCaseSensitive", typeof(bool), typeof(SortPreset), new PropertyMetadata(false));

		/// <summary>
		/// Gets/sets  the <see cref="IsCaseSensitive"/> dependency property.
		/// </summary>
		/// <seealso cref="IsCaseSensitiveProperty"/> 
		public bool IsCaseSensitive
		{
			get
			{
				return (bool)this.GetValue(IsCaseSensitiveProperty);
			}
			set
			{
				this.SetValue(IsCaseSensitiveProperty, value);
			}
		}

		#endregion //IsCaseSensitive
		#region Comparer

		/// <summary>
		/// Identifies the <see cref="Comparer"/> dependency property.
		/// </summary>
		/// <seealso cref="Comparer"/>
		public static readonly DependencyProperty ComparerProperty = DependencyProperty.Register("Comparer", typeof(object), typeof(SortPreset), null);

		/// <summary>
		/// Gets/sets  the <see cref="Comparer"/> dependency property.
		/// </summary>
		/// <seealso cref="ComparerProperty"/>
		public object Comparer
		{
			get
			{
				return this.GetValue(ComparerProperty);
			}
			set
			{
				this.SetValue(ComparerProperty, value);
			}
		}

		#endregion //Comparer

		#endregion //Additional Dependency Properties

		#endregion //Base Class Overrides
	}
}
