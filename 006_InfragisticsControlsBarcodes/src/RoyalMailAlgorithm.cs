using System.Collections.Generic;

namespace Infragistics.Controls.Barcodes
{
	/// <summary>
	/// The Royal Mail 4-state customer code (RM4SCC): each character is four bars, 1 = tracker, 2 = ascender,
	/// 3 = descender, 4 = full bar.
	/// </summary>
	internal class RoyalMailAlgorithm : BarcodeAlgorithm
	{
		/// <summary>
		/// The characters in their 6x6 table order: the row gives the top half of the bars, the column the bottom half.
		/// </summary>
		private const string Table = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

		/// <summary>
		/// The four-bar patterns of the row (top) or column (bottom) numbers 1 to 6.
		/// </summary>
		private static readonly byte[][] Halves = new byte[][]
		{
			new byte[] { 0, 0, 1, 1 }, new byte[] { 0, 1, 0, 1 }, new byte[] { 0, 1, 1, 0 },
			new byte[] { 1, 0, 0, 1 }, new byte[] { 1, 0, 1, 0 }, new byte[] { 1, 1, 0, 0 }
		};

		public RoyalMailAlgorithm()
		{
			this.RoyalMailChars = new Dictionary<char, byte[]>();
			for (int i = 0; i < Table.Length; i++)
			{
				byte[] top = Halves[i / 6];
				byte[] bottom = Halves[i % 6];
				byte[] bars = new byte[4];
				for (int j = 0; j < 4; j++)
				{
					bars[j] = (byte)(1 + top[j] + 2 * bottom[j]);
				}
				this.RoyalMailChars[Table[i]] = bars;
			}
			// The start bar is an ascender, the stop bar a full bar.
			this.RoyalMailChars['('] = new byte[] { 2 };
			this.RoyalMailChars[')'] = new byte[] { 4 };
		}

		/// <summary>
		/// The bars of each character.
		/// </summary>
		internal IDictionary<char, byte[]> RoyalMailChars { get; private set; }

		/// <summary>
		/// The check character: the row numbers (1-6) summed modulo 6 and the column numbers summed modulo 6,
		/// a remainder of 0 counting as 6, give the row and column of the check character.
		/// </summary>
		internal char GenerateCheckSum(string data)
		{
			int rows = 0;
			int columns = 0;
			foreach (char c in data)
			{
				int index = Table.IndexOf(c);
				rows += index / 6 + 1;
				columns += index % 6 + 1;
			}
			int row = (rows % 6 == 0 ? 6 : rows % 6) - 1;
			int column = (columns % 6 == 0 ? 6 : columns % 6) - 1;
			return Table[row * 6 + column];
		}
	}
}
