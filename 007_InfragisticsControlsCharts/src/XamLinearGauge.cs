using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;
using System.Windows.Automation.Peers;
using Infragistics.Controls.Charts.AutomationPeers;
using System.Reflection;
using System.Collections;
using System.Collections.Specialized;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// XamLinearGauge is a control that can be used to display multiple linear scales.
	/// </summary>
	[TemplatePart(Name = LINEARGAUGE_elementRootName, Type = typeof(ContentPresenter))]
	public class XamLinearGauge : System.Windows.Controls.Control
	{
		#region Members

		private const string LINEARGAUGE_elementRootName = "RootElement";
		#endregion // Private Members

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="XamLinearGauge"/> class.
		/// </summary>
		public XamLinearGauge ()
		{
			// Setting Scales here raises OnScalesChanged, which subscribes to the new collection;
			// RootElement is still null, so ArrangeElements returns without drawing.
			DefaultStyleKey = typeof(XamLinearGauge);
			Scales = new ObservableCollection<LinearGaugeScale>();


			// Hookup watermark if evaluation
			try {
				// Any failure while applying the watermark is swallowed so the control can still
				// be constructed.
				TrialHelper.SetWatermark (this);
			} catch {

			}
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Identifies the <see cref="Scales"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ScalesProperty = DependencyProperty.Register("Scales", typeof(ObservableCollection<LinearGaugeScale>), typeof(XamLinearGauge), new PropertyMetadata(null, OnScalesChanged));

		/// <summary>
		/// Gets or sets the scales displayed in the XamLinearGauge.
		/// </summary>
		/// <value>The scales.</value>
		public ObservableCollection<LinearGaugeScale> Scales
		{
			get { return (ObservableCollection<LinearGaugeScale>)GetValue(ScalesProperty); }
			set { SetValue(ScalesProperty, value); }
		}

		private static void OnScalesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((XamLinearGauge)d).OnScalesChanged((ObservableCollection<LinearGaugeScale>)e.OldValue, (ObservableCollection<LinearGaugeScale>)e.NewValue);
		}
		/// <summary>
		/// Unsubscribe the old collection first so its later changes no longer redraw this gauge or
		/// forward its labels.
		/// </summary>
		private void OnScalesChanged(ObservableCollection<LinearGaugeScale> oldValue, ObservableCollection<LinearGaugeScale> newValue)
		{
			if (null != oldValue)
			{
				oldValue.CollectionChanged -= new NotifyCollectionChangedEventHandler(Scales_CollectionChanged);
			}
			if (null != newValue)
			{
				newValue.CollectionChanged += new NotifyCollectionChangedEventHandler(Scales_CollectionChanged);
				SetScalesSettings(newValue);
			}

			// Rebuilds the panel from scratch; this does nothing until a template has supplied
			// RootElement.
			ArrangeElements();
		}

		/// <summary>
		/// Keeps the drawn panel in step with the collection. Before the template is applied the
		/// panel is null, and scales are only wired up here to be drawn later by ArrangeElements.
		/// </summary>
		void Scales_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			Grid panel;
			if (null != this.RootElement)
				panel = this.RootElement.Content as Grid;
			else
				panel = null;
				
			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
					// New scales must be attached to this gauge and forward LabelAdding before
					// they draw, so their labels reach this gauge's handlers.
					SetScalesSettings(e.NewItems);

					if (null != e.NewItems)
					{
						foreach (LinearGaugeScale scale in e.NewItems)
						{
							if (null != panel)
								scale.Draw(panel);
						}
					}
					break;
				// Reset only clears the visuals; handlers on scales that were removed are not
				// detached here.
				case NotifyCollectionChangedAction.Reset:
					if (null != panel)
						panel.Children.Clear();
					break;
				case NotifyCollectionChangedAction.Remove:
					if (null != e.OldItems)
					{
						foreach (LinearGaugeScale scale in e.OldItems)
						{
                            // Detach so a removed scale no longer raises this gauge's LabelAdding
                            // event.
                            scale.LabelAdding -= scale_LabelAdding;

							// The Contains check makes removing a scale that was never added to
							// the panel do nothing.
							if(panel != null && panel.Children.Contains(scale.RootElement))
								panel.Children.Remove(scale.RootElement);
						}
					}
					break;
				// Old scales are detached and removed from the panel, and the new ones wired up and drawn.
				case NotifyCollectionChangedAction.Replace:
					if (null != e.OldItems)
					{
						foreach (LinearGaugeScale scale in e.OldItems)
						{
                            scale.LabelAdding -= scale_LabelAdding;
							if(panel != null && panel.Children.Contains(scale.RootElement))
								panel.Children.Remove(scale.RootElement);
						}
					}
					SetScalesSettings(e.NewItems);
					if (null != e.NewItems && null != panel)
					{
						foreach (LinearGaugeScale scale in e.NewItems)
							scale.Draw(panel);
					}
					break;
				default:
					break;
			}


		}

		/// <summary>
		/// Each scale is subscribed once per call, so passing the same scale twice makes its labels
		/// raise LabelAdding twice.
		/// </summary>
		private void SetScalesSettings(IList items)
		{
			if (null == items)
				return;
			foreach (LinearGaugeScale scale in items)
			{
				scale.LinearGauge = this;

                scale.LabelAdding += scale_LabelAdding;
			}
		}
		#endregion Scales Property

		#region InnerMargin Property
        /// <summary>
        /// Identifies the <see cref="InnerMargin"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty InnerMarginProperty = DependencyProperty.Register("InnerMargin", typeof(Thickness), typeof(XamLinearGauge), new PropertyMetadata(new Thickness(20.0), HandlePropertyChanged));
        /// <summary>
        /// Has no body, so changing InnerMargin triggers no redraw from this class.
        /// </summary>
        private static void HandlePropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Gets or sets the <see cref="Thickness"/> inside the gauge in which the scales and labels will be drawn. If this value is too small the labels may be cut off, if this value is too large the individual scales may overlap.
        /// </summary>
        /// <value></value>
        public virtual Thickness InnerMargin
        {
            get { return (Thickness)GetValue(InnerMarginProperty); }
            set { SetValue(InnerMarginProperty, value); }
        }
		#endregion // InnerMargin

		#region LabelAdding Event

		/// <summary>
		/// The event is raised prior to displaying a label.
		/// </summary>
		public event EventHandler<LabelAddingEventArgs> LabelAdding;
		/// <summary>
		/// Re-raises a scale's label event with the gauge as sender; the same args object is passed
		/// on, so changes a handler makes to it reach the scale.
		/// </summary>
		private void scale_LabelAdding(object sender, LabelAddingEventArgs e)
		{
            if (null != this.LabelAdding)
            {
                LabelAdding(this, e);
            }
		}
		#endregion

		#region Methods

		#region Template Part Override







		/// <summary>
		/// Builds the visual tree for the <see cref="T:System.Windows.Controls.ContentPresenter" /> when a new template is applied.
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			// RootElement is null if the template has no ContentPresenter named "RootElement", and
			// then ArrangeElements does nothing.
			this.RootElement = GetTemplateChild(LINEARGAUGE_elementRootName) as ContentPresenter;

			this.ArrangeElements();
		}
		#endregion

		/// <summary>
		/// When overridden in a derived class, measures the size in layout required for child elements and determines a size for the <see cref="T:System.Windows.FrameworkElement" />-derived class.
		/// </summary>
		/// <param name="availableSize">The available size that parent elements can give to child elements.</param>
		/// <returns>
		/// The size that this element determines it needs during layout, based on its calculations of child element sizes.
		/// </returns>
		protected override Size MeasureOverride(Size availableSize)
		{
			// Infinite space, as inside a StackPanel or ScrollViewer, is replaced by a fixed
			// default size of 250 by 100, so the gauge always reports a finite size.
			if (double.IsInfinity(availableSize.Width))
				availableSize.Width = 250 ;
			if(double.IsInfinity(availableSize.Height))
				availableSize.Height = 100 ;

			base.MeasureOverride(availableSize);

			// RootElement is null before the template is applied or when the template lacks it.
			if (null != this.RootElement)
				this.RootElement.Measure(availableSize);

			// return the needed size
			return availableSize;
		}

		/// <summary>
		/// Returns class-specific <see cref="T:System.Windows.Automation.Peers.AutomationPeer" /> subclass to return in
		/// the <see cref="M:System.Windows.Controls.Control.OnCreateAutomationPeer" /> method.
		/// </summary>
		/// <returns>
		/// The class-specific subclass of <see cref="T:System.Windows.Automation.Peers.AutomationPeer" />.
		/// </returns>
		protected override AutomationPeer OnCreateAutomationPeer()
		{
			return new Infragistics.Controls.Charts.AutomationPeers.GaugeAutomationPeer(this);
		}

		#endregion
		#region Internal Properties


		internal ContentPresenter RootElement
		{
			get;
			set;
		}
		#endregion

		#region Internal Methods
		/// <summary>
		/// Always replaces the panel with a new empty Grid, so every scale is redrawn from scratch
		/// on each call.
		/// </summary>
		internal void ArrangeElements()
		{
			if (null == this.RootElement)
				return;
			
			Grid panel = new Grid();

			// attach it to the content presenter
			this.RootElement.Content = panel;

			// we can't do anything else without our scales
			if (null == Scales)
				return;

			foreach (LinearGaugeScale scale in Scales)
			{
				scale.Gauge = this;
				// Only scales without a parent are added as children, so a scale is not added
				// twice; AddingToParent is true only while the Add call runs.
				if(null == scale.Parent)
				{
					// tell the scale it's being added to the parent
					scale.AddingToParent = true;
					
					// put the scale in the xamGauge
					panel.Children.Add(scale);

					scale.AddingToParent = false;
				}
				
				// Every scale is drawn, whether or not it was just added.
				scale.Draw(panel);
			}
		}
		#endregion
		#region Static Methods
		/// <summary>
		/// Registers resources with Infragistics 
		/// </summary>
		/// <param name="name">The name of the resource</param>
		/// <param name="assembly">The assembly that contains your resources</param>
		public static void RegisterResources(string name, Assembly assembly)
		{
			SR.AddResource(name, assembly);
		}




		/// <summary>
		/// Removes the registered resource
		/// </summary>
		/// <param name="name">The name of the resource to remove.</param>
		public static void UnregisterResources(string name)
		{
			SR.RemoveResource(name);
		}
		#endregion
	}


}
