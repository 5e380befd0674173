namespace Infragistics.Controls.Charts
{
    internal class TreemapNodeComparer
    {
        #region Constructors

        public TreemapNodeComparer(ValueMapper valueMapper)
        {
            this.ValueMapper = valueMapper;
        }

        #endregion // Constructors

        #region Properties

        private ValueMapper ValueMapper
        {
            get { return _valueMapper; }
            set { _valueMapper = value;}
        }

        #endregion // Properties

        #region Methods
        /// <summary>
        /// Compares the value of two nodes
        /// </summary>
        /// <param name="node1">the first node</param>
        /// <param name="node2">the second node</param>
        /// <returns>one of three possible integer values indicating results of 
        /// the comparison. -1 is return if node1 is greater then node2.  0 is
        /// returned of node1.Value is equal to node2.Value.  1 is returned is
        /// node1.Value is less then node2.Value</returns>
        internal int CompareValue(TreemapNodeInfo node1, TreemapNodeInfo node2)
        {
            // Larger values order first: 5 against 3 gives -1, so sorting with this yields
            // descending size. Every comparison with NaN is false, so a NaN value compares equal
            // to anything.
            double value1 = ValueMapper.GetDoubleValue(node1.DataContext);
            double value2 = ValueMapper.GetDoubleValue(node2.DataContext);
            if (value1 > value2)
                return -1;
            else if (value1 < value2)
                return 1;
            return 0;
        }

        #endregion // Methods

        private ValueMapper _valueMapper;
    }
}
