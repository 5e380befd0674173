using Infragistics.Controls.Charts;
using System.Windows.Controls;
using System.Windows;
using Infragistics.Controls.Gauges;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Represents a TickMark for a BulletGraph.
	/// </summary>
	public class BulletGraphTickMark : TickMark
	{
		private double _value;

		/// <summary>
		/// Creates a new instance of the BulletGraphTickMark class.
		/// </summary>
		public BulletGraphTickMark()
		{
			this.DefaultStyleKey = typeof(BulletGraphTickMark);
		}

		/// <summary>
		/// The scale value this tick mark stands for. Only code in this assembly reads or sets it.
		/// </summary>
		internal double Value
		{
			get
			{
				return _value;
			}

			set
			{
				_value = value;
			}
		}
	}
}
