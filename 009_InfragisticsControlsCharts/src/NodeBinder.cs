using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Collections;
using System.Reflection;

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Provides a set of properties which define how to render a XamTreemap<see cref="XamTreemap">XamTreemap</see> object. 
    /// It walks down the item tree, and based on each item's Type will match up with the appropriate bindings object
    /// defines how the other properties in that object.
    /// </summary>
	[StyleTypedProperty(Property = "NodeStyle", StyleTargetType = typeof(TreemapNode))]
    public class NodeBinder : FrameworkElement
    {
		#region Constructor

		/// <summary>
        /// Instantiates an instance of the <see cref="NodeBinder"/> class.
        /// </summary>
        public NodeBinder()
        {
        }

		#endregion // Constructor

		#region TargetTypeName

		/// <summary>
		/// Gets or sets the name of the type to which the binding object will render the tree items as.
		/// </summary>
		/// <seealso cref="TargetTypeNameProperty"/>
		public string TargetTypeName
		{
			get
			{
				return (string)this.GetValue(NodeBinder.TargetTypeNameProperty);
			}
			set
			{
				this.SetValue(NodeBinder.TargetTypeNameProperty, value);
			}
		}

		/// <summary>
		/// Identifies the <see cref="TargetTypeName"/> dependency property.
		/// </summary>
		/// <seealso cref="TargetTypeName"/>
		public static readonly DependencyProperty TargetTypeNameProperty = DependencyProperty.Register("TargetTypeName",
			typeof(string), typeof(NodeBinder), new PropertyMetadata(null, OnTargetTypeNameChanged));

		private static void OnTargetTypeNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
    		((NodeBinder)d).OnTargetTypeNameChanged((string)e.OldValue, (string)e.NewValue);
		}

		/// <summary>
		/// Every path, style and tooltip change reapplies this binder through
		/// Treemap.UpdateBindings. Until the collection assigns Treemap, a new value is only
		/// stored.
		/// </summary>
		private void OnTargetTypeNameChanged(string oldValue, string newValue)
		{

            if (Treemap != null)
            {
                Treemap.UpdateBindings(this);
            }
		}

		#endregion // TargetTypeName

		#region ValuePath

        /// <summary>
		/// Gets or sets the value that should be used to determine how large a node should be in the tree.
		/// </summary>
		/// <remarks>
		/// <p class="body">Retrieves or sets the string containing the name of the property with which to retrieve the value
        /// that should determine how large the current node will appear in the tree. For example, if you wanted the
        /// tree region with which this object was assigned to show two levels of the hierarchy, and the objects
        /// on the second level had a value called paymentAmount, you would set ValuePath to paymentAmount.</p>
		/// </remarks>
		/// <seealso cref="XamTreemap.NodeBinders"/>
		/// <seealso cref="NodeBinder.TextPath"/>
		/// <seealso cref="ValuePathProperty"/>
		public string ValuePath
		{
			get
			{
				return (string)this.GetValue(NodeBinder.ValuePathProperty);
			}
			set
			{
				this.SetValue(NodeBinder.ValuePathProperty, value);
			}
		}

		/// <summary>
		/// Identifies the <see cref="ValuePath"/> dependency property.
		/// </summary>
		/// <seealso cref="ValuePath"/>
		/// <seealso cref="XamTreemap.NodeBinders"/>
		/// <seealso cref="NodeBinder.TextPath"/>
		public static readonly DependencyProperty ValuePathProperty = DependencyProperty.Register("ValuePath",
			typeof(string), typeof(NodeBinder), new PropertyMetadata(null, OnValuePathChanged));

		private static void OnValuePathChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
    		((NodeBinder)d).OnValuePathChanged((string)e.OldValue, (string)e.NewValue);
		}

		private void OnValuePathChanged(string oldValue, string newValue)
		{
            if (Treemap != null)
            {
                Treemap.UpdateBindings(this);
            }
		}

		#endregion // ValuePath

		#region TextPath

		/// <summary>
		/// Gets or sets the path to the property that returns the text to display for the items that match the <see cref="TargetTypeName">TargetType</see>.
		/// </summary>
		/// <seealso cref="XamTreemap.NodeBinders"/>
		/// <seealso cref="NodeBinder.ValuePath">NodeBinder.ValuePath</seealso>
		/// <seealso cref="TextPathProperty"/>
		public string TextPath
		{
			get
			{
				return (string)this.GetValue(NodeBinder.TextPathProperty);
			}
			set
			{
				this.SetValue(NodeBinder.TextPathProperty, value);
			}
		}

		/// <summary>
		/// Identifies the <see cref="TextPath"/> dependency property.
		/// </summary>
		/// <seealso cref="TextPath"/>
		/// <seealso cref="XamTreemap.NodeBinders"/>
		/// <seealso cref="NodeBinder.ValuePath">NodeBinder.ValuePath</seealso>
		public static readonly DependencyProperty TextPathProperty = DependencyProperty.Register("TextPath",
			typeof(string), typeof(NodeBinder), new PropertyMetadata(null, OnTextPathChanged));

		private static void OnTextPathChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
    		((NodeBinder)d).OnTextPathChanged((string)e.OldValue, (string)e.NewValue);
		}

		private void OnTextPathChanged(string oldValue, string newValue)
		{
            if (Treemap != null)
            {
                Treemap.UpdateBindings(this);
            }
		}

		#endregion // TextPath

		#region ItemsSourcePath

		/// <summary>
		/// Gets or sets the path to the list for the children of the item.
		/// </summary>
		/// <seealso cref="XamTreemap.NodeBinders"/>
		/// <seealso cref="NodeBinder.ValuePath">NodeBinder.ValuePath</seealso>
		/// <seealso cref="ItemsSourcePathProperty"/>
		public string ItemsSourcePath
		{
			get
			{
				return (string)this.GetValue(NodeBinder.ItemsSourcePathProperty);
			}
			set
			{
				this.SetValue(NodeBinder.ItemsSourcePathProperty, value);
			}
		}

		/// <summary>
		/// Identifies the <see cref="ItemsSourcePath"/> dependency property.
		/// </summary>
		/// <seealso cref="ItemsSourcePath"/>
		/// <seealso cref="XamTreemap.NodeBinders"/>
		/// <seealso cref="NodeBinder.ValuePath">NodeBinder.ValuePath</seealso>
		public static readonly DependencyProperty ItemsSourcePathProperty = DependencyProperty.Register("ItemsSourcePath",
			typeof(string), typeof(NodeBinder), new PropertyMetadata(null, OnItemsSourcePathChanged));

		private static void OnItemsSourcePathChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
    		((NodeBinder)d).OnItemsSourcePathChanged((string)e.OldValue, (string)e.NewValue);
		}

		private void OnItemsSourcePathChanged(string oldValue, string newValue)
		{
            if (Treemap != null)
            {
                Treemap.UpdateBindings(this);
            }
		}

		#endregion // ItemsSourcePath

		#region ToolTipMemberPath

		/// <summary>
		/// Returns or sets the path to the property that determines the text to display as a tooltip for the item.
		/// </summary>
		/// <seealso cref="ToolTipMemberPathProperty"/>
		public string ToolTipMemberPath
		{
			get
			{
				return (string)this.GetValue(NodeBinder.ToolTipMemberPathProperty);
			}
			set
			{
				this.SetValue(NodeBinder.ToolTipMemberPathProperty, value);
			}
		}

		/// <summary>
		/// Identifies the <see cref="ToolTipMemberPath"/> dependency property.
		/// </summary>
		/// <seealso cref="ToolTipMemberPath"/>
		public static readonly DependencyProperty ToolTipMemberPathProperty = DependencyProperty.Register("ToolTipMemberPath",
			typeof(string), typeof(NodeBinder), new PropertyMetadata(null, (sender, e) => ((NodeBinder)sender).OnToolTipsPropertyChanged(e.OldValue, e.NewValue)));

		#endregion // ToolTipMemberPath

        #region ToolTipContentTemplate

        /// <summary>
        /// Returns or sets the template used to display the content of the tooltip for the item.
        /// </summary>
        /// <seealso cref="ToolTipContentTemplateProperty"/>
        public DataTemplate ToolTipContentTemplate
        {
            get
            {
                return (DataTemplate)this.GetValue(NodeBinder.ToolTipContentTemplateProperty);
            }
            set
            {
                this.SetValue(NodeBinder.ToolTipContentTemplateProperty, value);
            }
        }

        /// <summary>
        /// Identifies the <see cref="ToolTipContentTemplate"/> dependency property.
        /// </summary>
        /// <seealso cref="ToolTipContentTemplate"/>
        public static readonly DependencyProperty ToolTipContentTemplateProperty = DependencyProperty.Register("ToolTipContentTemplate",
            typeof(DataTemplate), typeof(NodeBinder), new PropertyMetadata(null, (sender, e) => ((NodeBinder)sender).OnToolTipsPropertyChanged(e.OldValue, e.NewValue)));

        #endregion // ToolTipContentTemplate

        #region NodeStyle

		/// <summary>
		/// Gets or sets the <see cref="Style"/> applied to <see cref="TreemapNode"/> elements.
		/// </summary>
        public Style NodeStyle
        {
            get
            {
                return (Style)this.GetValue(NodeStyleProperty);
            }
            set
            {
                this.SetValue(NodeStyleProperty, value);
            }
        }

        /// <summary>
        /// Identifies the <see cref="NodeStyle"/> dependency property.
        /// </summary>
        /// <seealso cref="NodeStyle">NodeStyle Property</seealso>
        public static readonly DependencyProperty NodeStyleProperty =
            DependencyProperty.Register("NodeStyle", typeof(Style), typeof(NodeBinder), new PropertyMetadata(null, OnNodeStyleChanged));

        private static void OnNodeStyleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((NodeBinder)d).OnNodeStyleChanged((Style)e.OldValue, (Style)e.NewValue);
        }

        private void OnNodeStyleChanged(Style oldValue, Style newValue)
        {
            if (Treemap != null)
            {
                Treemap.UpdateBindings(this);
            }
        }

        #endregion //NodeStyle

		#region Internal Properties

		#region Treemap

		/// <summary>
		/// Assigned by NodeBinderCollection on insert or when the collection's Treemap changes, and
		/// null until then.
		/// </summary>
		internal XamTreemap Treemap
		{
			get { return _treemap; }
			set { _treemap = value; }
		}
		            
		#endregion // Treemap

		#endregion // Internal Properties

		#region Public Methods

        /// <summary>
        /// Given the object that represents the current node that the TreemapNode represents,
        /// this method returns the items source for the tree node.
        /// </summary>
        /// <param name="instance">The object to use to retrieve the items source based on the 
        /// items source path.</param>
        /// <returns>an <see cref="IEnumerable"/> or null for the child nodes.</returns>
        internal IEnumerable RetrieveItemsSource(object instance)
        {
            // A null ItemsSourcePath or a null property value yields null, not an empty list.
            if (instance == null || this.ItemsSourcePath == null)
                return null;

            object result = RetrieveObject(instance, this.ItemsSourcePath);
            if (result == null)
                return null;

            // Any value that is not IEnumerable throws ArgumentException, naming the path and the
            // item type.
            IEnumerable list = result as IEnumerable;
            if (list == null)
            {
                string error = string.Format(global::SR.GetString("NonIEnumerableValue"), this.ItemsSourcePath, instance.GetType().Name);
                throw new ArgumentException(error);
            }
            return list;
        }

        /// <summary>
        /// Given the object that represents the current node that the TreemapNode represents,
        /// this method returns the text to display for the node.
        /// </summary>
        /// <param name="instance">The object to use to retrieve the text to display based on the
        /// text path.</param>
        /// <returns>a string that contains the text ot display for the node.</returns>
        internal string RetrieveText(object instance)
        {
            // A null or empty TextPath and a null property value both yield null text.
            if (instance == null || string.IsNullOrEmpty(TextPath))
                return null;

            object result = RetrieveObject(instance, TextPath);
            if (result == null)
                return null;

            string s = result.ToString();
            return s;
        }

        /// <summary>
        /// Given the object that represents the current node that the TreemapNode represents,
        /// this method returns the numeric value.
        /// </summary>
        /// <param name="instance">The object to use to retrieve the numeric value based on the
        /// value path.</param>
        /// <returns>a double indicating the numeric value for the node.</returns>
        internal double RetrieveValue(object instance)
        {
            // NaN stands for "no value". It is returned for a null item, a null or empty
            // ValuePath, and any result that is not IConvertible, including a null property value.
            if (instance == null || string.IsNullOrEmpty(ValuePath))
                return double.NaN;

            object result = RetrieveObject(instance, ValuePath);
            // double and int are unboxed directly, and other numeric types go through Convert.
            if (result is double)
                return (double)result;

            if (result is int)
                return (int)result;

            if (result is IConvertible)
            {
                try
                {
                    return System.Convert.ToDouble(result);
                }
                catch
                {
                    string error = string.Format(global::SR.GetString("NonNumericValue"), ValuePath, instance.GetType().Name);
                    throw new ArgumentException(error);
                }
            }
            else
            {
                return double.NaN;
            }
        }

        /// <summary>
        /// Given the object that represents the current node that the TreemapNode represents,
        /// this method returns the tooltip used when the node is hovered over.
        /// </summary>
        /// <param name="instance">The object to use to retrieve the tooltip with based on the
        /// tooltip member path.</param>
        /// <returns>a <see cref="ToolTip"/> to display for the node, or null.</returns>
        internal ToolTip RetrieveToolTip(object instance)
        {
            // When Treemap is null this object is returned unchanged, so the result is an empty
            // ToolTip rather than null.
            ToolTip toolTip = new ToolTip();
            if (instance == null)
                return null;

            // This runs even when only a template is set, so a ToolTipMemberPath naming a missing
            // property throws here. A null path yields null.
            object result = RetrieveObject(instance, ToolTipMemberPath);
            if (result == null && ToolTipContentTemplate == null)
                return null;

            if (Treemap != null)
            {
                // A template wins over the member path. Its content is the whole data item, so the
                // template binds against the item, not the member value.
                if (ToolTipContentTemplate != null)
                {
                    ToolTip t = new ToolTip();
                    ((ContentControl)t).Content = instance;
                    ((ContentControl)t).ContentTemplate = ToolTipContentTemplate;
                    toolTip = (ToolTip)t;
                    if (Treemap != null && Treemap.ToolTipStyle != null)
                        toolTip.Style = Treemap.ToolTipStyle;
                }
                else if(!string.IsNullOrEmpty(ToolTipMemberPath))
                {
                    // result is non-null here, because with no template the check above already
                    // returned on a null result.
                    string s = result.ToString();
                    // The treemap's ToolTipStyle, when set, applies to both template and text
                    // tooltips.
                    if (Treemap.ToolTipStyle != null)
                    {
                        ToolTip t = new ToolTip();
                        ((ContentControl)t).Content = s;
                        t.Style = Treemap.ToolTipStyle;
                        toolTip = (ToolTip)t;
                    }
                    else
                    {
                        ToolTip t = new ToolTip();
                        ((ContentControl)t).Content = s;
                        toolTip = (ToolTip)t;
                    }

                }
            }

            return toolTip;
        }

		/// <summary>
		/// Called when a tooltip related property changes.
		/// </summary>
		protected virtual void OnToolTipsPropertyChanged(object oldValue, object newValue)
		{
			// Shared by ToolTipMemberPath and ToolTipContentTemplate. An override should keep the
			// UpdateBindings call so tooltips are rebuilt.
			if (Treemap != null)
			{
				Treemap.UpdateBindings(this);
			}
		}

		#endregion Public Methods

		#region Private Methods

		/// <summary>
		/// Looks up one public property on the runtime type by exact name. A dotted path such as
		/// "Owner.Name" is not followed and throws like any missing property. Type.GetProperty also
		/// throws AmbiguousMatchException when several properties share the name.
		/// </summary>
		private static object RetrieveObject(object instance, string valuePath)
		{
			Type parentType = instance.GetType();
			// A null path returns null before any lookup, which lets optional paths such as
			// ToolTipMemberPath be left unset.
			if (valuePath == null)
				return null;
			PropertyInfo prop = parentType.GetProperty(valuePath);
			if (prop == null)
			{
				string error = string.Format(global::SR.GetString("PropertyDoesNotExist"), valuePath, parentType.Name);
				throw new ArgumentException(error);
			}
			object value = prop.GetValue(instance, null);
			return value;
		}
		#endregion Private Methods

		#region Members

        private XamTreemap _treemap;

		#endregion // Members
    }
}
