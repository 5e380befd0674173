// Stand-in for the Windows Phone 8 XAML runtime (System.Windows.Input): event data for touch and mouse.
using System;

namespace System.Windows.Input
{
	public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);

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

	public partial struct ManipulationDelta
	{
		public Point Translation { get; internal set; }
	}

	public partial class ManipulationVelocities
	{
		public Point LinearVelocity { get; internal set; }
	}

	public partial class ManipulationStartedEventArgs : RoutedEventArgs, IHandledEventArgs
	{
		public UIElement ManipulationContainer { get; internal set; }
		public Point ManipulationOrigin { get; internal set; }
		public bool Handled { get; set; }
	}

	public partial class ManipulationDeltaEventArgs : RoutedEventArgs, IHandledEventArgs
	{
		public Point ManipulationOrigin { get; internal set; }
		public ManipulationDelta DeltaManipulation { get; internal set; }
		public ManipulationDelta CumulativeManipulation { get; internal set; }
		public bool Handled { get; set; }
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
