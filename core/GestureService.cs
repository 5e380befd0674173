using System.Windows;
using System.Windows.Input;

namespace Infragistics.Input
{
	/// <summary>
	/// Gives each element its gesture listener.
	/// </summary>
	public static class GestureService
	{
		private static readonly DependencyProperty GestureListenerProperty = DependencyProperty.RegisterAttached(
			"GestureListener", typeof(GestureListener), typeof(GestureService), new PropertyMetadata(null));

		/// <summary>
		/// The listener attached to the element, created on first use.
		/// </summary>
		public static GestureListener GetGestureListener(DependencyObject obj)
		{
			GestureListener listener = (GestureListener)obj.GetValue(GestureListenerProperty);
			if (listener == null)
			{
				listener = new GestureListener((UIElement)obj);
				obj.SetValue(GestureListenerProperty, listener);
			}
			return listener;
		}
	}
}
