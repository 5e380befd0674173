using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using Microsoft.Phone.Controls;

namespace Infragistics
{
	/// <summary>
	/// Finds the current page and elements in the visual tree.
	/// </summary>
	public static class XamVisualTreeHelper
	{
		/// <summary>
		/// The page that the application's frame shows, or null while there is none.
		/// </summary>
		public static PhoneApplicationPage GetPhoneApplicationPage()
		{
			PhoneApplicationFrame frame = Application.Current == null ? null : Application.Current.RootVisual as PhoneApplicationFrame;
			return frame == null ? null : frame.Content as PhoneApplicationPage;
		}

		/// <summary>
		/// The descendant of the given type nearest to the root (breadth first), or null.
		/// </summary>
		public static T FindVisualDescendant<T>(DependencyObject root) where T : DependencyObject
		{
			Queue<DependencyObject> queue = new Queue<DependencyObject>();
			queue.Enqueue(root);
			while (queue.Count > 0)
			{
				DependencyObject current = queue.Dequeue();
				int count = VisualTreeHelper.GetChildrenCount(current);
				for (int i = 0; i < count; i++)
				{
					DependencyObject child = VisualTreeHelper.GetChild(current, i);
					T found = child as T;
					if (found != null)
						return found;
					queue.Enqueue(child);
				}
			}
			return null;
		}

		/// <summary>
		/// All descendants of the given type with the given name, in tree order.
		/// </summary>
		public static List<T> FindAllVisualDescendantsByName<T>(DependencyObject root, string name) where T : FrameworkElement
		{
			List<T> result = new List<T>();
			int count = VisualTreeHelper.GetChildrenCount(root);
			for (int i = 0; i < count; i++)
			{
				DependencyObject child = VisualTreeHelper.GetChild(root, i);
				T found = child as T;
				if (found != null && found.Name == name)
					result.Add(found);
				result.AddRange(FindAllVisualDescendantsByName<T>(child, name));
			}
			return result;
		}
	}
}
