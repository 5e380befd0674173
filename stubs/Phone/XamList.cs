// Stand-in for the Windows Phone 8 framework, the parts the XamList (part 012) calls: the scroll bar (values stored,
// nothing drawn), the quadratic and quartic easings, and a host call that drags a finger over an element. Nothing is drawn.
using System;
using System.Windows.Input;

namespace System.Windows.Controls.Primitives
{
	public partial class ScrollBar : Control
	{
		public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register("Orientation", typeof(Orientation), typeof(ScrollBar), new PropertyMetadata(Orientation.Vertical));
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(double), typeof(ScrollBar), new PropertyMetadata(0.0));
		public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum", typeof(double), typeof(ScrollBar), new PropertyMetadata(1.0));
		public static readonly DependencyProperty SmallChangeProperty = DependencyProperty.Register("SmallChange", typeof(double), typeof(ScrollBar), new PropertyMetadata(0.1));
		public static readonly DependencyProperty LargeChangeProperty = DependencyProperty.Register("LargeChange", typeof(double), typeof(ScrollBar), new PropertyMetadata(1.0));
		public static readonly DependencyProperty ViewportSizeProperty = DependencyProperty.Register("ViewportSize", typeof(double), typeof(ScrollBar), new PropertyMetadata(0.0));

		public Orientation Orientation { get { return (Orientation)this.GetValue(OrientationProperty); } set { this.SetValue(OrientationProperty, value); } }
		public double Value { get { return (double)this.GetValue(ValueProperty); } set { this.SetValue(ValueProperty, value); } }
		public double Maximum { get { return (double)this.GetValue(MaximumProperty); } set { this.SetValue(MaximumProperty, value); } }
		public double SmallChange { get { return (double)this.GetValue(SmallChangeProperty); } set { this.SetValue(SmallChangeProperty, value); } }
		public double LargeChange { get { return (double)this.GetValue(LargeChangeProperty); } set { this.SetValue(LargeChangeProperty, value); } }
		public double ViewportSize { get { return (double)this.GetValue(ViewportSizeProperty); } set { this.SetValue(ViewportSizeProperty, value); } }
	}
}

namespace System.Windows.Media.Animation
{
	public partial class QuadraticEase : EasingFunctionBase
	{
		protected override double EaseInCore(double normalizedTime) { return normalizedTime * normalizedTime; }
	}

	public partial class QuarticEase : EasingFunctionBase
	{
		protected override double EaseInCore(double normalizedTime) { return Math.Pow(normalizedTime, 4); }
	}
}

namespace System.Windows
{
	public static partial class StandInHost
	{
		/// <summary>
		/// A finger put down on the element, moved by each delta in turn, and lifted: the manipulation events bubble from the
		/// element; a lift with a non-zero velocity (pixels per second) is inertial, that is, a flick.
		/// </summary>
		public static void Drag(UIElement target, Point[] deltas, Point finalVelocity)
		{
			Point origin = target.TransformToVisual(null).Transform(new Point(target.RenderSize.Width / 2, target.RenderSize.Height / 2));
			UIElement.Route(target, new ManipulationStartedEventArgs { ManipulationOrigin = origin }, (e, a) => e.RaiseManipulationStarted(a));
			Point total = new Point();
			foreach (Point delta in deltas)
			{
				total = new Point(total.X + delta.X, total.Y + delta.Y);
				var args = new ManipulationDeltaEventArgs { ManipulationOrigin = origin, DeltaManipulation = new ManipulationDelta { Translation = delta }, CumulativeManipulation = new ManipulationDelta { Translation = total } };
				UIElement.Route(target, args, (e, a) => e.RaiseManipulationDelta(a));
				Layout();
			}
			var completed = new ManipulationCompletedEventArgs
			{
				ManipulationOrigin = origin,
				TotalManipulation = new ManipulationDelta { Translation = total },
				FinalVelocities = new ManipulationVelocities { LinearVelocity = finalVelocity },
				IsInertial = finalVelocity.X != 0 || finalVelocity.Y != 0,
			};
			UIElement.Route(target, completed, (e, a) => e.RaiseManipulationCompleted(a));
			Layout();
		}
	}
}
