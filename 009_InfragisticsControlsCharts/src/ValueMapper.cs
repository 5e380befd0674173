using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Sets a property of the treemap's nodes from a value of their data items. The value is read
    /// at <see cref="ValuePath"/> from items of type <see cref="ValueTypeName"/> (all items when it
    /// is empty) and set on <see cref="TargetProperty"/> of the node.
    /// </summary>
    public abstract class ValueMapper : DependencyObject
    {
        #region TargetName

        public static readonly DependencyProperty TargetNameProperty = DependencyProperty.Register("TargetName",
            typeof(string), typeof(ValueMapper), new PropertyMetadata(null));

        /// <summary>
        /// Gets or sets the target's name; the value always goes to the node.
        /// </summary>
        public string TargetName
        {
            get { return (string)this.GetValue(TargetNameProperty); }
            set { this.SetValue(TargetNameProperty, value); }
        }

        #endregion // TargetName

        #region TargetProperty

        public static readonly DependencyProperty TargetPropertyProperty = DependencyProperty.Register("TargetProperty",
            typeof(string), typeof(ValueMapper), new PropertyMetadata(null, OnMapperPropertyChanged));

        /// <summary>
        /// Gets or sets the name of the dependency property that takes the value, e.g. "Fill".
        /// </summary>
        public string TargetProperty
        {
            get { return (string)this.GetValue(TargetPropertyProperty); }
            set { this.SetValue(TargetPropertyProperty, value); }
        }

        #endregion // TargetProperty

        #region ValueTypeName

        public static readonly DependencyProperty ValueTypeNameProperty = DependencyProperty.Register("ValueTypeName",
            typeof(string), typeof(ValueMapper), new PropertyMetadata(null, OnMapperPropertyChanged));

        /// <summary>
        /// Gets or sets the name of the data item type this mapper reads; empty for every type.
        /// </summary>
        public string ValueTypeName
        {
            get { return (string)this.GetValue(ValueTypeNameProperty); }
            set { this.SetValue(ValueTypeNameProperty, value); }
        }

        #endregion // ValueTypeName

        #region ValuePath

        public static readonly DependencyProperty ValuePathProperty = DependencyProperty.Register("ValuePath",
            typeof(string), typeof(ValueMapper), new PropertyMetadata(null, OnMapperPropertyChanged));

        /// <summary>
        /// Gets or sets the name of the data item property that holds the value.
        /// </summary>
        public string ValuePath
        {
            get { return (string)this.GetValue(ValuePathProperty); }
            set { this.SetValue(ValuePathProperty, value); }
        }

        #endregion // ValuePath

        #region MappingMode

        public static readonly DependencyProperty MappingModeProperty = DependencyProperty.Register("MappingMode",
            typeof(MappingMode), typeof(ValueMapper), new PropertyMetadata(MappingMode.Linear, OnMapperPropertyChanged));

        /// <summary>
        /// Gets or sets how values are placed in their range.
        /// </summary>
        public MappingMode MappingMode
        {
            get { return (MappingMode)this.GetValue(MappingModeProperty); }
            set { this.SetValue(MappingModeProperty, value); }
        }

        #endregion // MappingMode

        /// <summary>
        /// Set by the treemap's ValueMapperCollection; a changed mapper is applied again through it.
        /// </summary>
        internal XamTreemap Treemap { get; set; }

        /// <summary>
        /// Re-applies only this mapper: its values are reset on every node, then mapped again.
        /// </summary>
        protected static void OnMapperPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ValueMapper mapper = (ValueMapper)d;
            if (mapper.Treemap != null)
            {
                mapper.Treemap.UpdateMappings(new List<ValueMapper> { mapper });
            }
        }

        /// <summary>
        /// The numeric value at ValuePath; NaN for no item, no path, a missing property or a value
        /// that is not a number.
        /// </summary>
        internal double GetDoubleValue(object dataItem)
        {
            if (dataItem == null || string.IsNullOrEmpty(this.ValuePath))
            {
                return double.NaN;
            }
            PropertyInfo property = dataItem.GetType().GetProperty(this.ValuePath);
            object value = property != null ? property.GetValue(dataItem, null) : null;
            try
            {
                return value is IConvertible ? Convert.ToDouble(value) : double.NaN;
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException)
            {
                return double.NaN;
            }
        }

        internal bool AppliesTo(object dataItem)
        {
            return dataItem != null
                && (string.IsNullOrEmpty(this.ValueTypeName) || dataItem.GetType().Name == this.ValueTypeName);
        }

        /// <summary>
        /// Undoes this mapper's values on the node.
        /// </summary>
        internal void ResetValue(TreemapNode node)
        {
            if (node.NodeInfo != null)
            {
                node.NodeInfo.ClearMappingInfos(this);
            }
        }

        /// <summary>
        /// Sets the value on the node's TargetProperty and records it in the node's mapping infos.
        /// Nothing is set when the node has no such property.
        /// </summary>
        internal void SetMappedValue(TreemapNode node, object value)
        {
            FieldInfo field = string.IsNullOrEmpty(this.TargetProperty) ? null : node.GetType().GetField(this.TargetProperty + "Property",
                BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
            DependencyProperty property = field != null ? field.GetValue(null) as DependencyProperty : null;
            if (property == null)
            {
                return;
            }
            node.NodeInfo.MappingInfos.Add(new MappingInfo(this, node, property));
            node.SetValue(property, value);
        }

        /// <summary>
        /// Maps one node; range mappers override it.
        /// </summary>
        internal virtual void MapNode(TreemapNode node)
        {
        }

        /// <summary>
        /// Maps the children of one node together; group mappers override it.
        /// </summary>
        internal virtual void MapChildren(TreemapNode node)
        {
        }

        /// <summary>
        /// Forgets the values collected by <see cref="PrepareValue"/>.
        /// </summary>
        internal virtual void ResetMappingValues()
        {
        }

        /// <summary>
        /// Collects the value of one node info before mapping.
        /// </summary>
        internal virtual void PrepareValue(TreemapNodeInfo info)
        {
        }
    }
}
