// Stand-in for the Windows Phone 8 XAML runtime (System.Windows.Media.Animation): a storyboard jumps to its end
// when begun and reports completion through the dispatcher. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Threading;

namespace System.Windows.Media.Animation
{
	public enum EasingMode { EaseOut = 0, EaseIn = 1, EaseInOut = 2 }

	public partial interface IEasingFunction
	{
		double Ease(double normalizedTime);
	}

	public abstract partial class EasingFunctionBase : DependencyObject, IEasingFunction
	{
		public EasingMode EasingMode { get; set; }

		public double Ease(double normalizedTime)
		{
			switch (this.EasingMode)
			{
				case EasingMode.EaseIn: return this.EaseInCore(normalizedTime);
				case EasingMode.EaseOut: return 1 - this.EaseInCore(1 - normalizedTime);
				default: return normalizedTime < 0.5 ? this.EaseInCore(normalizedTime * 2) / 2 : 1 - this.EaseInCore((1 - normalizedTime) * 2) / 2;
			}
		}

		protected abstract double EaseInCore(double normalizedTime);
	}

	public abstract partial class Timeline : DependencyObject
	{
		public Duration Duration { get; set; } = Duration.Automatic;
		public bool AutoReverse { get; set; }
		public event EventHandler Completed;

		internal void RaiseCompleted() { this.Completed?.Invoke(this, EventArgs.Empty); }

		/// <summary>Sets the animated property to the value the timeline ends on.</summary>
		internal virtual void JumpToEnd(DependencyObject defaultTarget, Dictionary<string, DependencyObject> names) { }

		internal static (DependencyObject, DependencyProperty) ResolveTarget(Timeline timeline, DependencyObject defaultTarget, Dictionary<string, DependencyObject> names)
		{
			DependencyObject target = Storyboard.GetTarget(timeline);
			string name = Storyboard.GetTargetName(timeline);
			if (target == null && name != null && names != null) names.TryGetValue(name, out target);
			if (target == null && name != null && defaultTarget is FrameworkElement fe) target = fe.FindName(name) as DependencyObject;
			target = target ?? defaultTarget;
			PropertyPath path = Storyboard.GetTargetProperty(timeline);
			if (target == null || path == null) return (null, null);
			if (path.Property != null) return (target, path.Property);
			string[] segments = path.Path.Split(new[] { ").(" }, StringSplitOptions.None);
			DependencyProperty dp = null;
			for (int i = 0; i < segments.Length; i++)
			{
				string segment = segments[i].Trim('(', ')');
				string propertyName = segment.Substring(segment.LastIndexOf('.') + 1);
				dp = DependencyProperty.Find(target.GetType(), propertyName);
				if (dp == null) return (null, null);
				if (i < segments.Length - 1)
				{
					target = target.GetValue(dp) as DependencyObject;
					if (target == null) return (null, null);
				}
			}
			return (target, dp);
		}
	}

	public partial class TimelineCollection : Collection<Timeline> { }

	public sealed partial class Storyboard : Timeline
	{
		public static readonly DependencyProperty TargetNameProperty = DependencyProperty.RegisterAttached("TargetName", typeof(string), typeof(Storyboard), null);
		public static readonly DependencyProperty TargetPropertyProperty = DependencyProperty.RegisterAttached("TargetProperty", typeof(PropertyPath), typeof(Storyboard), null);
		private static readonly DependencyProperty TargetProperty = DependencyProperty.RegisterAttached("Target", typeof(DependencyObject), typeof(Storyboard), null);

		internal Dictionary<string, DependencyObject> NameScope;

		public TimelineCollection Children { get; } = new TimelineCollection();

		public static void SetTarget(Timeline timeline, DependencyObject target) { timeline.SetValue(TargetProperty, target); }
		public static DependencyObject GetTarget(Timeline timeline) { return (DependencyObject)timeline.GetValue(TargetProperty); }
		public static string GetTargetName(Timeline element) { return (string)element.GetValue(TargetNameProperty); }
		public static void SetTargetProperty(Timeline element, PropertyPath path) { element.SetValue(TargetPropertyProperty, path); }
		public static PropertyPath GetTargetProperty(Timeline element) { return (PropertyPath)element.GetValue(TargetPropertyProperty); }

		/// <summary>
		/// Unlike the phone, where a storyboard runs over its Duration and raises Completed when it
		/// finishes, this stub sets each animated property to its final value as soon as Begin is
		/// called. It then raises Completed on the next dispatcher turn, children first, so no
		/// value in between is ever seen.
		/// </summary>
		public void Begin()
		{
			this.JumpToEnd(null, this.NameScope);
			Dispatcher.Current.BeginInvoke(() =>
			{
				foreach (Timeline child in this.Children) child.RaiseCompleted();
				this.RaiseCompleted();
			});
		}

		internal override void JumpToEnd(DependencyObject defaultTarget, Dictionary<string, DependencyObject> names)
		{
			DependencyObject target = GetTarget(this) ?? defaultTarget;
			foreach (Timeline child in this.Children) child.JumpToEnd(target, names);
		}
	}

	public partial class DoubleAnimation : Timeline
	{
		public double? From { get; set; }
		public double? To { get; set; }
		public double? By { get; set; }

		internal override void JumpToEnd(DependencyObject defaultTarget, Dictionary<string, DependencyObject> names)
		{
			var (target, dp) = ResolveTarget(this, defaultTarget, names);
			if (target == null) return;
			double start = this.From ?? (double)target.GetValue(dp);
			// On the phone, a DoubleAnimation with only From set runs from From to the property's
			// base value. In this stub, with neither To nor By set, the end equals the start, so
			// the property is left at From.
			double end = this.To ?? start + (this.By ?? 0);
			target.SetValue(dp, this.AutoReverse ? start : end);
		}
	}
}
