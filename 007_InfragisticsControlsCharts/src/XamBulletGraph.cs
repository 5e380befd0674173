using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System;
#region Used Namespaces

using System.Windows;
using System.Reflection;
#endregion // Used Namespaces

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Visually represents a BulletGraph for use in cardboard displays, within reports, and on dashboards.
	/// </summary>
	[TemplatePart(Name = RootElementName , Type = typeof(Grid))]
	public class XamBulletGraph : System.Windows.Controls.Control
	{
		#region Constants
		private const string RootElementName = "RootElement" ;
		
		#endregion //Constants

		#region Members

		internal bool IsArranged = true;

		#endregion //Members

		#region Constructor
		public XamBulletGraph()
		{
			// Makes the control pick up the default style keyed to this type, which supplies the
			// template containing RootElement.
			this.DefaultStyleKey = typeof( XamBulletGraph );

			// inner scale should be established before the other two collection properties
			InnerScale = new QuantitativeScale();
			ComparativeMeasures = new System.Collections.ObjectModel.ObservableCollection<Infragistics.Controls.Charts.ComparativeMeasure>(); 
			FeaturedMeasures = new System.Collections.ObjectModel.ObservableCollection<Infragistics.Controls.Charts.FeaturedMeasure>();
			this.SetInnerScaleSettings();

			// Any exception from this call is swallowed, so a failure there never stops the
			// control from being constructed.
			try
			{
				Infragistics.TrialHelper.SetWatermark(this);
			}
			catch
			{				
			}
		}

		#endregion //Constructor

	#region Public Properties

	#region InnerMargin

	/// <summary>
	/// Identifies the InnerMargin dependency property
	/// </summary>
	public static readonly System.Windows.DependencyProperty InnerMarginProperty = System.Windows.DependencyProperty.Register("InnerMargin",
		typeof(System.Windows.Thickness), typeof( XamBulletGraph ), 
		new System.Windows.PropertyMetadata(   new System.Windows.Thickness(10,14,14,14)
 ))
;

	/// <summary>
	/// Gets or sets InnerMargin
	/// </summary>
	public System.Windows.Thickness InnerMargin
	{
		get
		{
			return (System.Windows.Thickness)this.GetValue(XamBulletGraph.InnerMarginProperty);
		}
		set
		{
			this.SetValue(XamBulletGraph.InnerMarginProperty, value);
		}
	}

	#endregion //InnerMargin

	#region Scale

	/// <summary>
	/// Identifies the Scale dependency property
	/// </summary>
	public static readonly System.Windows.DependencyProperty ScaleProperty = System.Windows.DependencyProperty.Register("Scale",
		typeof(QuantitativeScale), typeof( XamBulletGraph ), 
		new System.Windows.PropertyMetadata(  null
 , new System.Windows.PropertyChangedCallback( OnScaleChanged )
  ))
;

	/// <summary>
	/// Gets or sets Scale
	/// </summary>
	public QuantitativeScale Scale
	{
		get
		{
			return (QuantitativeScale)this.GetValue(XamBulletGraph.ScaleProperty);
		}
		set
		{
			this.SetValue(XamBulletGraph.ScaleProperty, value);
		}
	}

	/// <summary>
	/// Called when value of the Scale has changed.
	/// </summary>
	/// <param name="d">The DependencyObject.</param>
	/// <param name="e">The event data.</param>
      private static void OnScaleChanged( System.Windows.DependencyObject d, System.Windows.DependencyPropertyChangedEventArgs e )
	{
		XamBulletGraph instance = (XamBulletGraph)d;
		instance.OnScaleChanged((QuantitativeScale)e.OldValue, (QuantitativeScale)e.NewValue);
	}

	/// <summary>
	/// Implements any behavior the component may require when Scale value changes.
	/// </summary>
	/// <param name="oldValue">The old value.</param>
	/// <param name="newValue">The new value.</param>
	protected virtual void OnScaleChanged(QuantitativeScale oldValue, QuantitativeScale newValue)
	{
		// The outgoing inner scale is cleared even when the new value is null. In that case
		// InnerScale keeps referring to the cleared scale and is redrawn as it stands.
		if (this.InnerScale != null)
		{
			this.InnerScale.ClearElements();
		}

		if (null != newValue)
		{
			this.InnerScale = newValue;
			// Points every featured and comparative measure at the new scale and this graph, so
			// measures added earlier follow a Scale swap.
			this.SetInnerScaleSettings();
		}
		this.ArrangeElements();
		
	}

	#endregion //Scale

	#region ComparativeMeasures

	/// <summary>
	/// Identifies the ComparativeMeasures dependency property
	/// </summary>
	public static readonly System.Windows.DependencyProperty ComparativeMeasuresProperty = System.Windows.DependencyProperty.Register("ComparativeMeasures",
		typeof(System.Collections.ObjectModel.ObservableCollection<ComparativeMeasure>), typeof( XamBulletGraph ), 
		new System.Windows.PropertyMetadata(  null
 , new System.Windows.PropertyChangedCallback( OnComparativeMeasuresChanged )
  ))
;

	/// <summary>
	/// Gets or sets ComparativeMeasures
	/// </summary>
	public System.Collections.ObjectModel.ObservableCollection<ComparativeMeasure> ComparativeMeasures
	{
		get
		{
			return (System.Collections.ObjectModel.ObservableCollection<ComparativeMeasure>)this.GetValue(XamBulletGraph.ComparativeMeasuresProperty);
		}
		set
		{
			this.SetValue(XamBulletGraph.ComparativeMeasuresProperty, value);
		}
	}

	/// <summary>
	/// Called when newValue of the ComparativeMeasures has changed.
	/// </summary>
	/// <param name="d">The DependencyObject.</param>
	/// <param name="e">The event data.</param>
      private static void OnComparativeMeasuresChanged( System.Windows.DependencyObject d, System.Windows.DependencyPropertyChangedEventArgs e )
	{
		XamBulletGraph instance = (XamBulletGraph)d;
		instance.OnComparativeMeasuresChanged((System.Collections.ObjectModel.ObservableCollection<ComparativeMeasure>)e.OldValue, (System.Collections.ObjectModel.ObservableCollection<ComparativeMeasure>)e.NewValue);
	}

	/// <summary>
	/// Implements any behavior the component may require when ComparativeMeasures value changes.
	/// </summary>
	/// <param name="oldValue">The old value.</param>
	/// <param name="newValue">The new value.</param>
	private void OnComparativeMeasuresChanged(System.Collections.ObjectModel.ObservableCollection<ComparativeMeasure> oldValue, 
		System.Collections.ObjectModel.ObservableCollection<ComparativeMeasure> newValue)
	{
		if (null != oldValue)
		{
			oldValue.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(ComparativeMeasures_CollectionChanged);
		}
		if (null != newValue)
		{
			newValue.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(ComparativeMeasures_CollectionChanged);
			// Links every item already in the assigned collection. Items added later are linked by
			// the CollectionChanged handler.
			this.SetComparativeMeasuresSettings(newValue);
		}
		this.ArrangeElements();
	}

	void ComparativeMeasures_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
	{
		// Only Add and Replace link items. Remove and Reset just trigger a redraw, and removed
		// items keep their Scale and BulletGraph values.
		switch(e.Action)
		{
			case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
			case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
				this.SetComparativeMeasuresSettings(e.NewItems);
				break;
		}
		this.ArrangeElements();
	}

	void SetComparativeMeasuresSettings(System.Collections.IList items)
	{
		if(null == items)
			return;

		// The cast comes from the foreach. Items passed in come from
		// ObservableCollection<ComparativeMeasure>, so they always have the right type.
		foreach (ComparativeMeasure gaugeElement in items)
		{
			gaugeElement.Scale = this.InnerScale;
			gaugeElement.BulletGraph = this;
		}
	}

	#endregion //ComparativeMeasures

	#region FeaturedMeasures

	/// <summary>
	/// Identifies the FeaturedMeasures dependency property
	/// </summary>
	public static readonly System.Windows.DependencyProperty FeaturedMeasuresProperty = System.Windows.DependencyProperty.Register("FeaturedMeasures",
		typeof(System.Collections.ObjectModel.ObservableCollection<FeaturedMeasure>), typeof( XamBulletGraph ), 
		new System.Windows.PropertyMetadata(  null
 , new System.Windows.PropertyChangedCallback( OnFeaturedMeasuresChanged )
  ))
;

	/// <summary>
	/// Gets or sets FeaturedMeasures
	/// </summary>
	public System.Collections.ObjectModel.ObservableCollection<FeaturedMeasure> FeaturedMeasures
	{
		get
		{
			return (System.Collections.ObjectModel.ObservableCollection<FeaturedMeasure>)this.GetValue(XamBulletGraph.FeaturedMeasuresProperty);
		}
		set
		{
			this.SetValue(XamBulletGraph.FeaturedMeasuresProperty, value);
		}
	}

	/// <summary>
	/// Called when newValue of the FeaturedMeasures has changed.
	/// </summary>
	/// <param name="d">The DependencyObject.</param>
	/// <param name="e">The event data.</param>
      private static void OnFeaturedMeasuresChanged( System.Windows.DependencyObject d, System.Windows.DependencyPropertyChangedEventArgs e )
	{
		XamBulletGraph instance = (XamBulletGraph)d;
		instance.OnFeaturedMeasuresChanged((System.Collections.ObjectModel.ObservableCollection<FeaturedMeasure>)e.OldValue, (System.Collections.ObjectModel.ObservableCollection<FeaturedMeasure>)e.NewValue);
	}

	/// <summary>
	/// Implements any behavior the component may require when FeaturedMeasures value changes.
	/// </summary>
	/// <param name="oldValue">The old value.</param>
	/// <param name="newValue">The new value.</param>
	private void OnFeaturedMeasuresChanged(System.Collections.ObjectModel.ObservableCollection<FeaturedMeasure> oldValue, 
		System.Collections.ObjectModel.ObservableCollection<FeaturedMeasure> newValue)
	{
		if (null != oldValue)
		{
			oldValue.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(FeaturedMeasures_CollectionChanged);
		}
		if (null != newValue)
		{
			newValue.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(FeaturedMeasures_CollectionChanged);
			// Links every item already in the assigned collection. Items added later are linked by
			// the CollectionChanged handler.
			this.SetFeaturedMeasuresSettings(newValue);
		}
		this.ArrangeElements();
	}

	void FeaturedMeasures_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
	{
		// Only Add and Replace link items. Remove and Reset just trigger a redraw, and removed
		// items keep their Scale and BulletGraph values.
		switch(e.Action)
		{
			case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
			case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
				this.SetFeaturedMeasuresSettings(e.NewItems);
				break;
		}
		this.ArrangeElements();
	}

	void SetFeaturedMeasuresSettings(System.Collections.IList items)
	{
		if(null == items)
			return;

		// The cast comes from the foreach. Items come from ObservableCollection<FeaturedMeasure>,
		// so they always have the right type.
		foreach (FeaturedMeasure gaugeElement in items)
		{
			gaugeElement.Scale = this.InnerScale;
			gaugeElement.BulletGraph = this;
		}
	}

	#endregion //FeaturedMeasures

	#endregion //Public Properties

		#region Internal Properties

		#region RootElement
		internal Grid _rootElement;
		internal Grid RootElement
		{
			get
			{
				return this._rootElement;
			}
			set
			{
				this._rootElement = value;
			}
		}
		#endregion //RootElement
		#region InnerScale

		internal QuantitativeScale InnerScale
		{
			get;
			set;
		}

		#endregion //InnerScale

		#endregion //Internal Properties

		#region Overrides
		/// <summary>
		/// Called when the control template is applied.
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			// Yields null if the template has no Grid named RootElement, and then drawing is
			// skipped. This is the first point at which ArrangeElements can actually draw.
			this.RootElement = this.GetTemplateChild( RootElementName ) as Grid;
			this.ArrangeElements();

		}
		
		/// <summary>
		/// Measures the minimum space that is needed to render this object.
		/// </summary>
		/// <param name="availableSize">The space available</param>
		/// <returns>The Height and Width that are required to render this object</returns>
		protected override System.Windows.Size MeasureOverride( System.Windows.Size availableSize )
		{
			// call the base
			base.MeasureOverride( availableSize );

			// Each unbounded dimension falls back on its own. Bounded sizes pass through
			// unchanged, e.g. available (∞, 40) measures as 250×40 and (∞, ∞) as 250×100.
			if ( Double.IsInfinity( availableSize.Width ) )
			{
				availableSize.Width = 250;
			}

			if ( Double.IsInfinity( availableSize.Height ) )
			{
				availableSize.Height = 100;
			}
			
			return availableSize;
		}
		#endregion // Overrides

		/// <summary>
		/// Creates a peer for XamBulletGraph UI Automation.
		/// </summary>
		protected override System.Windows.Automation.Peers.AutomationPeer OnCreateAutomationPeer()
		{
			// Exposes the graph to UI Automation through the shared gauge peer.
			return new Infragistics.Controls.Charts.AutomationPeers.GaugeAutomationPeer(this);
		}

		#region ArrangeElements

		internal void ArrangeElements()
		{
			if(false == this.IsArranged )
				return;

			// Drawing needs both the scale and the template's root grid. Before OnApplyTemplate,
			// every change only updates links.
			if ( this.InnerScale != null && null != this.RootElement )
			{
				// Guards against re-entry. Adding the scale to the tree or drawing it can lead
				// back into ArrangeElements, and while the flag is false those nested calls return
				// at once. The flag is reset only after Draw returns.
				this.IsArranged = false;
				
				// The scale is added to the root grid only once. Later arranges only redraw it
				// into the grid it already belongs to.
				if (this.InnerScale.Parent == null)
				{
					// AddingToParent is true only while the scale is being inserted into
					// RootElement. This lets the scale tell this insertion apart from other tree
					// changes.
					this.InnerScale.AddingToParent = true;
					this.RootElement.Children.Add(this.InnerScale);
					this.InnerScale.AddingToParent = false;
				}
				this.InnerScale.Draw(this.RootElement);
				this.IsArranged = true;
			}
			
		}
		#endregion //ArrangeElements

		#region Methods
		#region Private Methods

		/// <summary>
		/// Sets default properties on inner scale.
		/// </summary>
		void SetInnerScaleSettings()
		{

			this.InnerScale.BulletGraph = this;
			SetFeaturedMeasuresSettings(this.FeaturedMeasures);
			SetComparativeMeasuresSettings(this.ComparativeMeasures);

		}

		#endregion //Private Methods

		#endregion // Methods

		#region public static methods
		/// <summary>
		/// Registers a user-defined culture for the given control.
		/// </summary>
		/// <param name="name">The name of the user-defined culture</param>
		/// <param name="assembly">The Assembly on which to look for the embedded resource.</param>
		public static void RegisterResources(string name, Assembly assembly)
		{
			// Makes the culture's embedded resources from the given assembly available by name to
			// this control.
			global::SR.AddResource(name, assembly);
		}

		/// <summary>
		/// Unregisters a user-defined culture for the given control.
		/// </summary>
		/// <param name="name">The name of the user-defined culture.</param>
		public static void UnregisterResources(string name)
		{
			// Removes a culture registered through RegisterResources under the same name.
			global::SR.RemoveResource(name);
		}
		#endregion //public static methods
	} //XamBulletGraph
}
