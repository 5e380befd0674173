using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Infragistics
{
	#region DataItem

	/// <summary>
	/// Abstract base class for SectionItems and DataRow
	/// </summary>
	public abstract class DataItem : DependencyObjectNotifier, ISupportRecycling, IBindableItemExtended, IBindableItem
	{
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the DataItem class
		/// </summary>
		public DataItem( object data, Int32 index )
		{
			// The item is a wrapper around one data object at one visual position. Its element is
			// attached and released through ISupportRecycling, so the same element can serve many
			// items over time.
			this.Index = index;
            this.Data = data;
		}
		#endregion


		#region Public Properties

		#region Data

		/// <summary>
		/// Gets the data item the data item represents
		/// </summary>
		public object Data
		{
			get;
			protected internal set;
		} 

		#endregion//Data

		#region Index

		/// <summary>
		/// Gets the visual index for the DataItem
		/// </summary>
		public int Index
		{
			get;
			// Writable because a cached item is handed out again at whatever position its data
			// object now has.
			set;
		}

		#endregion //Index

		#region MergeData

		/// <summary>
		/// Gets to hold the merge data.
		/// </summary>
		public MergedRowInfo MergeData
		{
			get;
			protected internal set;
		} 

		#endregion//MergeData

        #region DataHelper
        /// <summary>
        /// Gets a reference to the associated DataHelper.
        /// </summary>		
        public virtual DataHelper DataHelper
        {
            get;
            // Set by the helper each time it returns the item, so this always points to the helper
            // that served it last.
            protected internal set;
        }
        #endregion//DataHelper

		#region RecyclingElementType

		/// <summary>
		/// Gets the type of element being cached for recycling.
		/// </summary>
		protected virtual Type RecyclingElementType
		{
			get
			{
				// The default null means no element type is declared; subclasses that take part in
				// recycling override this.
				return null;
			}
		}

		#endregion // RecyclingElementType

		#region RecyclingIdentifier

		/// <summary>
		/// Gets the type name of the item.
		/// </summary>
		protected virtual string RecyclingIdentifier
		{
			get
			{
				// Null by default. DataItem<T> overrides it with the element type's name.
				return null;
			}
		}

		#endregion // RecyclingIdentifier


        #region IsDirty

		/// <summary>
		/// Gets/sets whether the item is dirty and should be loaded in the UI when resolving.
		/// </summary>
        protected virtual bool IsDirty { get; set; }
		#endregion //IsDirty

        #region AttachedElement

	    /// <summary>
	    /// Gets/sets the element attached to the item.
	    /// </summary>
        public FrameworkElement AttachedElement { get; protected set; }

		#endregion // AttachedElement

	    #endregion // Public Properties

		#region Protected / Private

		#region Properties

		#region IsDataBound

		/// <summary>
		/// Returns a boolean indicatting if the row is data bound.
		/// </summary>
        protected virtual bool IsDataBound { get; set; }
		#endregion//IsDataBound

		#endregion//Properties

		#endregion//Protected / Private

        #region IDataRecycling Members

        /// <summary>
        /// Gets the type of element being cached for recycling.
        /// </summary>
        Type ISupportRecycling.RecyclingElementType
        {
            // The interface members forward to protected virtual or abstract members, so
            // subclasses customize recycling without reimplementing the interface.
            get { return this.RecyclingElementType; }
        }

        /// <summary>
        /// Gets the type name of the item.
        /// </summary>
        string ISupportRecycling.RecyclingIdentifier
        {
            get { return this.RecyclingIdentifier; }
        }

        /// <summary>
        /// Called to create an instance of the element type stored in the <see cref="ISupportRecycling.RecyclingElementType"/>.
        /// </summary>
        FrameworkElement ISupportRecycling.CreateInstanceOfRecyclingElement()
        {
            return this.CreateInstanceOfFrameworkElement();
        }

        /// <summary>
        /// Called after a recycled element has been attached to the item.
        /// </summary>
        /// <param name="elem"></param>
        void ISupportRecycling.OnElementAttached(FrameworkElement elem)
        {
            this.OnElementAttached(elem);
        }

        /// <summary>
        /// Called before an item's element is about to be released.
        /// </summary>
        /// <param name="elem"></param>
        /// <returns>Returns false to prevent the item from releasing its element. Returns true to release the element.</returns>
        bool ISupportRecycling.OnElementReleasing(FrameworkElement elem)
        {
            // Returning false keeps the element attached to this item instead of giving it back
            // for reuse.
            return this.OnElementReleasing(elem);
        }

        /// <summary>
        /// Called after the element was released.
        /// </summary>
        /// <param name="elem"></param>
        void ISupportRecycling.OnElementReleased(FrameworkElement elem)
        {
            this.OnElementReleased(elem);
        }

        /// <summary>
        /// Gets/sets the element attached to the item.
        /// </summary>
        FrameworkElement ISupportRecycling.AttachedElement
        {
            get { return this.AttachedElement; }
            // The recycler sets this through the interface; derived code can only set it through
            // the protected setter.
            set { this.AttachedElement = value; }
        }

        /// <summary>
        /// Gets/sets whether the item is dirty and should be updated when the element is resolved.
        /// </summary>
        bool ISupportRecycling.IsDirty
        {
            get { return this.IsDirty; }
            set { this.IsDirty = value; }
        }

        #endregion

        #region IBindableItem Members

        bool IBindableItem.IsDataBound
        {
            get { return this.IsDataBound; }
            set { this.IsDataBound = value; }
        }

        #endregion

        #region IBindableItemExtended Members

        DataHelper IBindableItemExtended.DataHelper
        {
            get
            {
                return this.DataHelper;
            }
            set
            {
                this.DataHelper = value;
            }
        }

        #endregion

        /// <summary>
        /// Called to create an instance of the element stored in the RecyclingElementType.
        /// </summary>
        /// <returns></returns>
        protected abstract FrameworkElement CreateInstanceOfFrameworkElement();

        /// <summary>
        /// Called after an element has been recycled.
        /// </summary>
        /// <param name="elem"></param>
        protected abstract void OnElementAttached(FrameworkElement elem);

        /// <summary>
        /// Called before an item's element is about to be released.
        /// </summary>
        /// <param name="elem"></param>
        /// <returns>Returns false to prevent the item from releasing its element. Returns true to release the element.</returns>
        protected abstract bool OnElementReleasing(FrameworkElement elem);

        /// <summary>
        /// Called after an item's element was released.
        /// </summary>
        protected abstract void OnElementReleased(FrameworkElement elem);

	}
	#endregion //DataItem
}
