using System;

namespace Infragistics.Input
{
	/// <summary>
	/// Data of a gesture event.
	/// </summary>
	public class GestureEventArgs : EventArgs
	{
		/// <summary>
		/// The element where the gesture started.
		/// </summary>
		public object OriginalSource { get; internal set; }

		/// <summary>
		/// Whether a listener has handled the gesture.
		/// </summary>
		public bool Handled { get; set; }
	}
}
