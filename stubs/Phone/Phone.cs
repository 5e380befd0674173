// Stand-in for the Windows Phone 8 shell (Microsoft.Phone.*): the application frame and its pages, the application
// bar, the back key, and isolated-storage settings kept in memory.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Shell;

namespace Microsoft.Phone.Controls
{
	public enum PageOrientation { Landscape = 2, PortraitUp = 5, LandscapeLeft = 18, LandscapeRight = 34 }

	public partial class PhoneApplicationFrame : ContentControl
	{
	}

	public partial class PhoneApplicationPage : UserControl
	{
		public PageOrientation Orientation { get; set; } = PageOrientation.PortraitUp;
		public IApplicationBar ApplicationBar { get; set; }
		public event EventHandler<CancelEventArgs> BackKeyPress;

		protected virtual void OnBackKeyPress(CancelEventArgs e) { }

		/// <summary>The back key was pressed: returns whether a handler cancelled leaving the page.</summary>
		internal bool RaiseBackKeyPress()
		{
			var e = new CancelEventArgs();
			this.OnBackKeyPress(e);
			this.BackKeyPress?.Invoke(this, e);
			return e.Cancel;
		}
	}
}

namespace Microsoft.Phone.Shell
{
	public partial interface IApplicationBar
	{
		bool IsVisible { get; set; }
	}

	public partial class ApplicationBar : IApplicationBar
	{
		public bool IsVisible { get; set; } = true;
	}
}

namespace System.IO.IsolatedStorage
{
	public sealed partial class IsolatedStorageSettings : Dictionary<string, object>
	{
		public static IsolatedStorageSettings ApplicationSettings { get; } = new IsolatedStorageSettings();

		public bool TryGetValue<T>(string key, out T value)
		{
			if (base.TryGetValue(key, out object stored) && stored is T typed)
			{
				value = typed;
				return true;
			}
			value = default(T);
			return false;
		}

		public bool Contains(string key) { return this.ContainsKey(key); }
	}
}

namespace System.ComponentModel
{
	public static partial class DesignerProperties
	{
		public static bool IsInDesignTool { get { return false; } }
		public static bool GetIsInDesignMode(System.Windows.DependencyObject element) { return false; }
	}
}

namespace System.Windows
{
	/// <summary>Plays the host's part for tests and the example: a 480x800 frame, its dispatcher, layout, clock and touch.</summary>
	public static partial class StandInHost
	{
		internal static readonly Size ScreenSize = new Size(480, 800);
		private static readonly TimeSpan Frame = TimeSpan.FromMilliseconds(16);

		/// <summary>Starts a new application whose root visual is a frame showing a page with this content.</summary>
		public static Microsoft.Phone.Controls.PhoneApplicationPage Start(UIElement content)
		{
			var app = new Application();
			var frame = new Microsoft.Phone.Controls.PhoneApplicationFrame();
			var page = new Microsoft.Phone.Controls.PhoneApplicationPage { Content = content };
			frame.Content = page;
			app.RootVisual = frame;
			Layout();
			return page;
		}

		/// <summary>Runs the work queued on the dispatcher (and what it queues), at most <paramref name="limit"/> items.</summary>
		public static int Drain(int limit = 10000) { return Threading.Dispatcher.Current.Drain(limit); }

		/// <summary>Drains the dispatcher and runs layout on the frame until both are settled.</summary>
		public static void Layout()
		{
			for (int i = 0; i < 20; i++)
			{
				Drain(1000);
				Application.Current?.RootVisual?.UpdateLayout();
				if (Threading.Dispatcher.Current.PendingCount == 0 && !LayoutManager.Dirty) break;
			}
		}

		/// <summary>Lets time pass on the stand-in clock, frame by frame: timers tick, Rendering is raised, work is drained.</summary>
		public static void Advance(TimeSpan time)
		{
			Threading.Dispatcher d = Threading.Dispatcher.Current;
			TimeSpan end = d.Now + time;
			while (d.Now < end)
			{
				d.Now += time < Frame ? time : Frame;
				if (d.Now > end) d.Now = end;
				foreach (Threading.DispatcherTimer timer in d.Timers.ToArray()) timer.TickIfDue(d.Now);
				Media.CompositionTarget.RaiseRendering();
				Layout();
			}
		}

		/// <summary>A tap on the element's centre, raised on that element.</summary>
		public static void Tap(UIElement target)
		{
			Touch(target, target.TransformToVisual(null).Transform(new Point(target.RenderSize.Width / 2, target.RenderSize.Height / 2)));
		}

		/// <summary>A tap at a point of the frame, raised on the topmost element there.</summary>
		public static void TapAt(Point point)
		{
			UIElement root = Application.Current.RootVisual;
			UIElement target = null;
			foreach (UIElement e in Media.VisualTreeHelper.FindElementsInHostCoordinates(point, root)) { target = e; break; }
			Touch(target ?? root, point);
		}

		/// <summary>A touch: manipulation started, mouse down and up, Tap and manipulation completed, each bubbling from the target.</summary>
		private static void Touch(UIElement target, Point p)
		{
			Point local = target.TransformToVisual(null).Inverse.Transform(p);
			UIElement.Route(target, new Input.ManipulationStartedEventArgs { ManipulationContainer = target, ManipulationOrigin = local }, (e, a) => e.RaiseManipulationStarted(a));
			UIElement.Route(target, new Input.MouseButtonEventArgs { Position = p }, (e, a) => e.RaiseMouseLeftButtonDown(a));
			UIElement.Route(target, new Input.MouseButtonEventArgs { Position = p }, (e, a) => e.RaiseMouseLeftButtonUp(a));
			UIElement.Route(target, new Input.GestureEventArgs { Position = p }, (e, a) => e.RaiseTap(a));
			UIElement.Route(target, new Input.ManipulationCompletedEventArgs { ManipulationContainer = target, ManipulationOrigin = local, FinalVelocities = new Input.ManipulationVelocities() }, (e, a) => e.RaiseManipulationCompleted(a));
			Drain();
		}

		/// <summary>The phone's back key on the current page; returns whether the page cancelled leaving.</summary>
		public static bool BackKey()
		{
			var frame = Application.Current?.RootVisual as Microsoft.Phone.Controls.PhoneApplicationFrame;
			bool cancelled = (frame?.Content as Microsoft.Phone.Controls.PhoneApplicationPage)?.RaiseBackKeyPress() ?? false;
			Drain();
			return cancelled;
		}
	}
}
