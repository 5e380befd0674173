using System;
using System.Windows;
using System.Windows.Input;

namespace Infragistics.Input
{
	/// <summary>
	/// Raises gesture events for one element. A gesture begins when a touch goes down on the element;
	/// a handled gesture is not seen by the listeners of the element's ancestors.
	/// </summary>
	public class GestureListener
	{
		internal GestureListener(UIElement element)
		{
			element.MouseLeftButtonDown += this.OnTouchDown;
		}

		/// <summary>
		/// Occurs when a touch gesture starts on the element.
		/// </summary>
		public event EventHandler<GestureEventArgs> GestureBegin;

		private void OnTouchDown(object sender, MouseButtonEventArgs e)
		{
			EventHandler<GestureEventArgs> handler = this.GestureBegin;
			if (handler == null)
				return;
			GestureEventArgs args = new GestureEventArgs { OriginalSource = e.OriginalSource };
			handler(sender, args);
			if (args.Handled)
				e.Handled = true;
		}
	}
}
