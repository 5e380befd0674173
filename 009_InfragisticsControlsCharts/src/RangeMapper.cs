using System;
using System.Windows;

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Maps each node's value from the data range onto a range of its own (colours, sizes...).
    /// The data range is <see cref="DataMinimum"/> to <see cref="DataMaximum"/>, or where either
    /// is NaN, the smallest or largest value found among the nodes.
    /// </summary>
    public abstract class RangeMapper : ValueMapper
    {
        private double _minimum = double.NaN;
        private double _maximum = double.NaN;

        #region DataMinimum

        public static readonly DependencyProperty DataMinimumProperty = DependencyProperty.Register("DataMinimum",
            typeof(double), typeof(RangeMapper), new PropertyMetadata(double.NaN, OnMapperPropertyChanged));

        /// <summary>
        /// Gets or sets the value that maps to the start of the range; NaN for the smallest value found.
        /// </summary>
        public double DataMinimum
        {
            get { return (double)this.GetValue(DataMinimumProperty); }
            set { this.SetValue(DataMinimumProperty, value); }
        }

        #endregion // DataMinimum

        #region DataMaximum

        public static readonly DependencyProperty DataMaximumProperty = DependencyProperty.Register("DataMaximum",
            typeof(double), typeof(RangeMapper), new PropertyMetadata(double.NaN, OnMapperPropertyChanged));

        /// <summary>
        /// Gets or sets the value that maps to the end of the range; NaN for the largest value found.
        /// </summary>
        public double DataMaximum
        {
            get { return (double)this.GetValue(DataMaximumProperty); }
            set { this.SetValue(DataMaximumProperty, value); }
        }

        #endregion // DataMaximum

        /// <summary>
        /// Gets the value that maps to the start of the range.
        /// </summary>
        public double ActualDataMinimum
        {
            get { return double.IsNaN(this.DataMinimum) ? this._minimum : this.DataMinimum; }
        }

        /// <summary>
        /// Gets the value that maps to the end of the range.
        /// </summary>
        public double ActualDataMaximum
        {
            get { return double.IsNaN(this.DataMaximum) ? this._maximum : this.DataMaximum; }
        }

        /// <summary>
        /// The mapped value for a position in the range, 0 at the start and 1 at the end.
        /// </summary>
        internal abstract object GetMappedValue(double ratio);

        internal override void ResetMappingValues()
        {
            this._minimum = double.NaN;
            this._maximum = double.NaN;
        }

        internal override void PrepareValue(TreemapNodeInfo info)
        {
            if (!this.AppliesTo(info.DataContext))
            {
                return;
            }
            double value = this.GetDoubleValue(info.DataContext);
            if (!double.IsNaN(value))
            {
                this._minimum = double.IsNaN(this._minimum) ? value : Math.Min(this._minimum, value);
                this._maximum = double.IsNaN(this._maximum) ? value : Math.Max(this._maximum, value);
            }
        }

        /// <summary>
        /// Values outside the data range map to its nearest end, and a range of one value maps to
        /// its start.
        /// </summary>
        internal override void MapNode(TreemapNode node)
        {
            object dataItem = node.NodeInfo.DataContext;
            if (!this.AppliesTo(dataItem))
            {
                return;
            }
            double value = this.GetDoubleValue(dataItem);
            if (double.IsNaN(value))
            {
                return;
            }

            double minimum = this.ActualDataMinimum;
            double maximum = this.ActualDataMaximum;
            if (this.MappingMode == MappingMode.Logarithmic)
            {
                value = Math.Log(value);
                minimum = Math.Log(minimum);
                maximum = Math.Log(maximum);
            }
            double ratio = maximum > minimum ? (value - minimum) / (maximum - minimum) : 0;
            this.SetMappedValue(node, this.GetMappedValue(Math.Max(0, Math.Min(1, ratio))));
        }
    }
}
