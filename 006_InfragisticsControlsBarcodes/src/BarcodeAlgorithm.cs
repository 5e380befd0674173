namespace Infragistics.Controls.Barcodes
{
	/// <summary>
	/// Common base of the symbology algorithms.
	/// </summary>
	internal class BarcodeAlgorithm
	{
		/// <summary>
		/// Checks that every character of the data is one of the valid characters.
		/// </summary>
		/// <param name="data">The data.</param>
		/// <param name="validChars">The characters the symbology can encode.</param>
		/// <returns>True/False.</returns>
		internal static bool AreCharsValid(string data, string validChars)
		{
			foreach (char c in data)
			{
				if (validChars.IndexOf(c) < 0)
				{
					return false;
				}
			}
			return true;
		}
	}
}
