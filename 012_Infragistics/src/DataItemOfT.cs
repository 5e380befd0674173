using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Infragistics
{
	#region DataItem<T>
	/// <summary>
	/// Implementation of DataItem for section headers
	/// </summary>
	public abstract class DataItem<T> : DataItem where T : FrameworkElement
	{
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the DataItem class
        /// </summary>
        public DataItem(object data, Int32 index)
            : base(data, index)
        {
        }
        #endregion//Constructors

        #region Methods

        #region CreateInstanceOfRecyclingElement
        /// <summary>
        /// Called to create an instance of the element type stored in the <see cref="ISupportRecycling.RecyclingElementType"/>.
        /// </summary>
        protected abstract T CreateInstanceOfRecyclingElement();

        #endregion //CreateInstanceOfRecyclingElement

        #region CreateInstanceOfFrameworkElement
        /// <summary>
        /// Called to create an instance of the element stored in the RecyclingElementType.
        /// </summary>
        /// <returns></returns>
        protected override FrameworkElement CreateInstanceOfFrameworkElement()
        {
            // Bridges the untyped recycling factory to the typed factory that subclasses
            // implement.
            return this.CreateInstanceOfRecyclingElement();
        }
        #endregion //CreateInstanceOfFrameworkElement

        #region OnElementAttached
        /// <summary>
        /// Called after an element has been recycled.
        /// </summary>
        /// <param name="elem"></param>
        protected override void OnElementAttached(FrameworkElement elem)
        {
            // Control is assigned before the typed hook runs, so overrides can already use it. The
            // as cast leaves Control null when the element is not a T.
            this.Control = elem as T;
            this.OnElementAttached(this.Control);
        }
        #endregion //OnElementAttached      

        #region OnElementReleasing
        /// <summary>
        /// Called before an item's element is about to be released.
        /// </summary>
        /// <param name="elem"></param>
        /// <returns>Returns false to prevent the item from releasing its element. Returns true to release the element.</returns>
        protected override bool OnElementReleasing(FrameworkElement elem)
        {
            return this.OnElementReleasing(elem as T);
        }
        #endregion //OnElementReleasing

        #region OnElementReleased
        /// <summary>
        /// Called after an item's element was released.
        /// </summary>
        protected override void OnElementReleased(FrameworkElement elem)
        {
            // The typed hook runs before Control is cleared, so overrides can still reach the
            // outgoing element.
            this.OnElementReleased(elem as T);
            this.Control = null;
        }
        #endregion //OnElementReleased	

		#region OnElementAttached
		/// <summary>
		/// Called after an element has been recycled.
		/// </summary>
		/// <param name="element"></param>
		protected virtual void OnElementAttached( T element )
		{
		} 
		#endregion //OnElementAttached

		#region OnElementReleased
		/// <summary>
		/// Called after an item's element was released.
		/// </summary>
		protected virtual void OnElementReleased( T element )
		{
		} 
		#endregion //OnElementReleased

		#region OnElementReleasing
		/// <summary>
		/// Called before an item's element is about to be released.
		/// </summary>
		/// <param name="element"></param>
		/// <returns>Returns false to prevent the item from releasing its element. Returns true to release the element.</returns>
		protected virtual bool OnElementReleasing( T element )
		{
			// By default the element is always released for reuse.
			return true;
		} 
		#endregion // OnElementReleasing
		#endregion // Methods

        #region Properties (Public)

		#region Control
        
		/// <summary>
		/// Gets reference to the UIElement attached to the item
		/// </summary>
        public T Control { get; protected set; } 

		#endregion // Control

		#region RecyclingIdentifier

		/// <summary>
		/// Gets the type name of the item.
		/// </summary>
		protected override string RecyclingIdentifier
		{
			get
			{
				// Items whose element types share a simple class name share one recycling
				// identifier, even across namespaces.
				return typeof(T).Name;
			}
		}

		#endregion // RecyclingIdentifier

        #endregion // Properties (Public)
	}
	#endregion //DataItem<T>
}
