namespace Infragistics.Controls.Barcodes
{
	/// <summary>
	/// The way in which the data is transformed
	/// </summary>
	public enum Code128CodeType
	{
		/// <summary>
		/// This is a Code 128 which just has data encoded as given.
		/// </summary>
		Standard,

		/// <summary>
		/// The UCC mode is different in that it prefixes a mandatory FNC1 and uses 
		/// a custom check symbol character calculation algorithm.
		/// </summary>
		Ucc
	}
}
