// Stand-in for the Windows Phone 8 XAML runtime (System.Windows.Input): event data for touch, mouse and keys.
using System;

namespace System.Windows.Input
{
	public delegate void MouseEventHandler(object sender, MouseEventArgs e);
	public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);
	public delegate void KeyEventHandler(object sender, KeyEventArgs e);

	public partial class MouseEventArgs : RoutedEventArgs, IHandledEventArgs
	{
		/// <summary>The touch point in the root's space.</summary>
		internal Point Position;
		public bool Handled { get; set; }
		public Point GetPosition(UIElement relativeTo)
		{
			return relativeTo == null ? this.Position : relativeTo.TransformToVisual(null).Inverse.Transform(this.Position);
		}
	}

	public partial class MouseButtonEventArgs : MouseEventArgs { }

	public partial class MouseWheelEventArgs : MouseEventArgs
	{
		public int Delta { get; internal set; }
	}

	public partial class GestureEventArgs : RoutedEventArgs, IHandledEventArgs
	{
		internal Point Position;
		public bool Handled { get; set; }
		public Point GetPosition(UIElement relativeTo)
		{
			return relativeTo == null ? this.Position : relativeTo.TransformToVisual(null).Inverse.Transform(this.Position);
		}
	}

	public enum Key { None = 0, Enter = 3, Escape = 8, Space = 9, Left = 14, Up = 15, Right = 16, Down = 17, Unknown = 255 }

	public partial class KeyEventArgs : RoutedEventArgs, IHandledEventArgs
	{
		public Key Key { get; internal set; }
		public int PlatformKeyCode { get; internal set; }
		public bool Handled { get; set; }
	}

	public partial struct ManipulationDelta
	{
		public Point Translation { get; internal set; }
		public Point Scale { get; internal set; }
	}

	public partial class ManipulationVelocities
	{
		public Point LinearVelocity { get; internal set; }
		public Point ExpansionVelocity { get; internal set; }
	}

	public partial class ManipulationStartedEventArgs : RoutedEventArgs, IHandledEventArgs
	{
		public UIElement ManipulationContainer { get; internal set; }
		public Point ManipulationOrigin { get; internal set; }
		public bool Handled { get; set; }
		public void Complete() { this.Completed = true; }
		internal bool Completed;
	}

	public partial class ManipulationDeltaEventArgs : RoutedEventArgs, IHandledEventArgs
	{
		public UIElement ManipulationContainer { get; internal set; }
		public Point ManipulationOrigin { get; internal set; }
		public ManipulationDelta DeltaManipulation { get; internal set; }
		public ManipulationDelta CumulativeManipulation { get; internal set; }
		public ManipulationVelocities Velocities { get; internal set; }
		public bool IsInertial { get; internal set; }
		public bool Handled { get; set; }
		public void Complete() { this.Completed = true; }
		internal bool Completed;
	}

	public partial class ManipulationCompletedEventArgs : RoutedEventArgs, IHandledEventArgs
	{
		public UIElement ManipulationContainer { get; internal set; }
		public Point ManipulationOrigin { get; internal set; }
		public ManipulationDelta TotalManipulation { get; internal set; }
		public ManipulationVelocities FinalVelocities { get; internal set; }
		public bool IsInertial { get; internal set; }
		public bool Handled { get; set; }
	}
}
