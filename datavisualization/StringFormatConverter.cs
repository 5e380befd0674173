using System;
using System.Globalization;
using System.Windows.Data;

namespace Infragistics
{
	/// <summary>
	/// Formats a value with the composite format string given as the converter parameter (e.g. "{0:C}");
	/// without one, gives the value's own text.
	/// </summary>
	public class StringFormatConverter : IValueConverter
	{
		/// <summary>
		/// Formats the value.
		/// </summary>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			string format = parameter as string;
			if (string.IsNullOrEmpty(format))
			{
				return value == null ? null : System.Convert.ToString(value, culture);
			}
			return string.Format(culture, format, value);
		}

		/// <summary>
		/// Formatted text cannot be turned back into its value.
		/// </summary>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
