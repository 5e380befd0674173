using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// The scale of a <see cref="XamBulletGraph"/>: runs from <see cref="Minimum"/> to <see cref="Maximum"/> along its
	/// width and holds the qualitative ranges, the tick marks, the labels and the graph's measures.
	/// </summary>
	public class QuantitativeScale : GaugeScaleBase
	{
		/// <summary>
		/// Creates a new instance of the QuantitativeScale class.
		/// </summary>
		public QuantitativeScale()
		{
			this.RootElement.SizeChanged += RootElement_SizeChanged;
			// The change callbacks run only for values other than the defaults, so the end is seeded here.
			this.ScaleEnd = 100;
			this.Ranges = new ObservableCollection<QualitativeRange>();
			this.TickMarkGroup = new BulletGraphTickMarkGroup();
			this.LabelGroup = new BulletGraphLabelGroup();
		}

		#region Minimum Property
		/// <summary>
		/// Identifies the <see cref="Minimum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register("Minimum",
		typeof(double), typeof(QuantitativeScale), new PropertyMetadata(0.0, OnMinimumChanged));

		/// <summary>
		/// Gets or sets the value at the start of the scale.
		/// </summary>
		public double Minimum
		{
			get
			{
				return (double)this.GetValue(MinimumProperty);
			}
			set
			{
				this.SetValue(MinimumProperty, value);
			}
		}
		private static void OnMinimumChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			QuantitativeScale scale = (QuantitativeScale)d;
			scale.ScaleStart = (double)e.NewValue;
			scale.InvalidateElements();
		}
		#endregion // Minimum

		#region Maximum Property
		/// <summary>
		/// Identifies the <see cref="Maximum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum",
		typeof(double), typeof(QuantitativeScale), new PropertyMetadata(100.0, OnMaximumChanged));

		/// <summary>
		/// Gets or sets the value at the end of the scale.
		/// </summary>
		public double Maximum
		{
			get
			{
				return (double)this.GetValue(MaximumProperty);
			}
			set
			{
				this.SetValue(MaximumProperty, value);
			}
		}
		private static void OnMaximumChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			QuantitativeScale scale = (QuantitativeScale)d;
			scale.ScaleEnd = (double)e.NewValue;
			scale.InvalidateElements();
		}
		#endregion // Maximum

		#region TickMarkGroup Property
		/// <summary>
		/// Identifies the <see cref="TickMarkGroup"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TickMarkGroupProperty = DependencyProperty.Register("TickMarkGroup",
		typeof(BulletGraphTickMarkGroup), typeof(QuantitativeScale), new PropertyMetadata(null, OnGroupChanged));

		/// <summary>
		/// Gets or sets the tick marks of the scale.
		/// </summary>
		public BulletGraphTickMarkGroup TickMarkGroup
		{
			get
			{
				return (BulletGraphTickMarkGroup)this.GetValue(TickMarkGroupProperty);
			}
			set
			{
				this.SetValue(TickMarkGroupProperty, value);
			}
		}
		#endregion // TickMarkGroup

		#region LabelGroup Property
		/// <summary>
		/// Identifies the <see cref="LabelGroup"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LabelGroupProperty = DependencyProperty.Register("LabelGroup",
		typeof(BulletGraphLabelGroup), typeof(QuantitativeScale), new PropertyMetadata(null, OnGroupChanged));

		/// <summary>
		/// Gets or sets the labels of the scale.
		/// </summary>
		public BulletGraphLabelGroup LabelGroup
		{
			get
			{
				return (BulletGraphLabelGroup)this.GetValue(LabelGroupProperty);
			}
			set
			{
				this.SetValue(LabelGroupProperty, value);
			}
		}

		private static void OnGroupChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			QuantitativeScale scale = (QuantitativeScale)d;
			GaugeScaleElement group = e.NewValue as GaugeScaleElement;
			if (group != null)
			{
				group.Scale = scale;
			}
			scale.PopulateRootElement();
		}
		#endregion // LabelGroup

		#region Ranges Property
		/// <summary>
		/// Identifies the <see cref="Ranges"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty RangesProperty = DependencyProperty.Register("Ranges",
		typeof(ObservableCollection<QualitativeRange>), typeof(QuantitativeScale), new PropertyMetadata(null, OnRangesChanged));

		/// <summary>
		/// Gets or sets the qualitative ranges; each one fills the scale from its start up to its value.
		/// </summary>
		public ObservableCollection<QualitativeRange> Ranges
		{
			get
			{
				return (ObservableCollection<QualitativeRange>)this.GetValue(RangesProperty);
			}
			set
			{
				this.SetValue(RangesProperty, value);
			}
		}
		private static void OnRangesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			QuantitativeScale scale = (QuantitativeScale)d;
			ObservableCollection<QualitativeRange> oldValue = e.OldValue as ObservableCollection<QualitativeRange>;
			ObservableCollection<QualitativeRange> newValue = e.NewValue as ObservableCollection<QualitativeRange>;
			if (oldValue != null)
			{
				oldValue.CollectionChanged -= scale.Ranges_CollectionChanged;
			}
			if (newValue != null)
			{
				newValue.CollectionChanged += scale.Ranges_CollectionChanged;
				scale.SetRangesSettings(newValue);
			}
			scale.PopulateRootElement();
		}

		private void Ranges_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			this.SetRangesSettings(e.NewItems);
			this.PopulateRootElement();
		}

		private void SetRangesSettings(System.Collections.IList items)
		{
			if (items == null)
			{
				return;
			}
			foreach (QualitativeRange range in items)
			{
				range.Scale = this;
			}
		}
		#endregion // Ranges

		/// <summary>
		/// Gets the actual interval used in the scale; it stays above zero, so loops over the scale end.
		/// </summary>
		public override double ActualInterval
		{
			get
			{
				double interval = base.ActualInterval;
				return interval > 0 ? interval : 1;
			}
		}

		/// <summary>
		/// Gets the first multiple of <see cref="ActualInterval"/> on the scale, where tick marks and labels start.
		/// </summary>
		public double IntervalStart
		{
			get
			{
				return Math.Ceiling(this.ScaleStart / this.ActualInterval) * this.ActualInterval;
			}
		}

		/// <summary>
		/// Gets or sets the bullet graph this scale belongs to.
		/// </summary>
		internal XamBulletGraph BulletGraph { get; set; }

		#region Methods
		/// <summary>
		/// Takes every element out of the scale and the scale out of its graph.
		/// </summary>
		internal void ClearElements()
		{
			this.ClearRootElement();
			Panel container = this.RootElement.Parent as Panel;
			if (container != null)
			{
				container.Children.Remove(this.RootElement);
			}
			Panel parent = this.Parent as Panel;
			if (parent != null)
			{
				parent.Children.Remove(this);
			}
		}

		private void ClearRootElement()
		{
			// Markers sit in wrapper canvases, which are emptied so each marker can join a new parent.
			foreach (UIElement child in this.RootElement.Children)
			{
				Canvas canvas = child as Canvas;
				if (canvas != null)
				{
					canvas.Children.Clear();
				}
			}
			this.RootElement.Children.Clear();
		}

		/// <summary>
		/// Puts the ranges (widest at the back), the tick marks, the labels, the featured and then the comparative
		/// measures into the root element and places them.
		/// </summary>
		internal override void PopulateRootElement()
		{
			if (!this.IsAttached)
			{
				return;
			}

			this.ClearRootElement();
			List<UIElement> elements = new List<UIElement>();
			if (this.Ranges != null)
			{
				elements.AddRange(this.Ranges.OrderByDescending(range => range.Value).Select(range => this.Wrap(range)));
			}
			if (this.TickMarkGroup != null)
			{
				elements.Add(this.TickMarkGroup);
			}
			if (this.LabelGroup != null)
			{
				elements.Add(this.LabelGroup);
			}
			if (this.BulletGraph != null && this.BulletGraph.FeaturedMeasures != null)
			{
				elements.AddRange(this.BulletGraph.FeaturedMeasures.Select(measure => this.Wrap(measure)));
			}
			if (this.BulletGraph != null && this.BulletGraph.ComparativeMeasures != null)
			{
				elements.AddRange(this.BulletGraph.ComparativeMeasures.Select(measure => this.Wrap(measure)));
			}
			foreach (UIElement element in elements)
			{
				this.RootElement.Children.Add(element);
			}
			this.InvalidateElements();
		}

		private Canvas Wrap(UIElement element)
		{
			Canvas canvas = new Canvas();
			canvas.Children.Add(element);
			return canvas;
		}

		/// <summary>
		/// Draws the tick marks and labels again and places the ranges and measures.
		/// </summary>
		protected override void InvalidateElements()
		{
			if (this.AddingToParent || !this.IsValidScale)
			{
				return;
			}

			if (this.TickMarkGroup != null)
			{
				this.TickMarkGroup.Draw();
			}
			if (this.LabelGroup != null)
			{
				this.LabelGroup.Draw();
			}
			if (this.Ranges != null)
			{
				foreach (QualitativeRange range in this.Ranges)
				{
					range.Invalidate();
				}
			}
			if (this.BulletGraph != null && this.BulletGraph.FeaturedMeasures != null)
			{
				foreach (FeaturedMeasure measure in this.BulletGraph.FeaturedMeasures)
				{
					measure.Invalidate();
				}
			}
			if (this.BulletGraph != null && this.BulletGraph.ComparativeMeasures != null)
			{
				foreach (ComparativeMeasure measure in this.BulletGraph.ComparativeMeasures)
				{
					measure.Invalidate();
				}
			}
		}

		private void RootElement_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			if (this.Orientation == Orientation.Vertical)
			{
				this.Length = e.NewSize.Height;
				this.Breadth = e.NewSize.Width;
			}
			else
			{
				this.Length = e.NewSize.Width;
				this.Breadth = e.NewSize.Height;
			}
			this.InvalidateElements();
		}

		/// <summary>
		/// Creates <see cref="AutomationPeer"/> for this <see cref="QuantitativeScale"/>.
		/// </summary>
		/// <returns>The <see cref="AutomationPeer"/> instance.</returns>
		protected override AutomationPeer OnCreateAutomationPeer()
		{
			return new Infragistics.Controls.Charts.AutomationPeers.QuantitativeScaleAutomationPeer(this);
		}
		#endregion // Methods
	}
}
