using System;
using System.Linq;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Provides a base class for creating a collection of <see cref="NodeBinder"/> objects.
    /// </summary>
    public class NodeBinderCollection : ObservableCollection<NodeBinder>
    {
		#region Constructor

		/// <summary>
        /// Instantiates an instance of the <see cref="NodeBinderCollection"/> class.
        /// </summary>
        public NodeBinderCollection()
        {
        }

		#endregion // Constructor

		#region Internal Properties

		#region GetNodeBinder

		/// <summary>
		/// Gets the first node binding object in the collection whose <see cref="NodeBinder.TargetTypeName">TargetTypeName</see> corresponds 
		/// to the name of the type of the given item item.
		/// </summary>
		/// <param name="item">The object that matches that will be used to compare to the <see cref="NodeBinder.TargetTypeName">TargetTypeName</see>
		/// of the NodeBinder objects.</param>
		internal NodeBinder GetNodeBinder(object item)
		{

			// Binders are tried in collection order, and the first whose TargetTypeName equals the
			// simple name of the item's type or of any base type wins. For a Manager deriving from
			// Employee, an "Employee" binder placed first also captures Manager items. A null item
			// throws.
			foreach (NodeBinder nodeBinder in this)
			{
				bool result = false;
				DoesMatch(item.GetType(), nodeBinder.TargetTypeName, out result);
				if (result)
					return nodeBinder;
			}
			return null;
		}
		#endregion // GetNodeBinder

		#region Treemap
        [Weak]
		internal XamTreemap Treemap
		{
			get { return _treemap; }
			set
			{
				_treemap = value;

				// Binders already in the collection are repointed here, and binders added later
				// get the treemap in InsertItem.
				foreach (NodeBinder b in this)
				{
					b.Treemap = value;
				}
			}
		}
		#endregion // Treemap

		#endregion //Internal Properties

		#region Private Methods

        private void DoesMatch(Type type, string itemTypeName, out bool result)
        {
            // The walk stops at System.Object, so a TargetTypeName of "Object" never matches.
            // Names are compared without their namespace.
            if (type.Name == "Object")
            {
                result = false;
                return;
            }

            if (type.Name == itemTypeName)
            {
                result = true;
                return;
            }

            DoesMatch(type.BaseType, itemTypeName, out result);
        }
		#endregion // Private Methods

		#region Base class overrides

		/// <summary>
		/// Raises the <see cref="ObservableCollection&lt;T&gt;.InsertItem"/> event.
		/// </summary>
		/// <param name="index">The index from 0 to Count - 1.</param> 
		/// <param name="item">Item.</param> 
		protected override void InsertItem(int index, NodeBinder item)
		{
			// BindersGrid is read through Treemap after the item is already stored, and is
			// skipped while Treemap is not yet assigned.
			item.Treemap = Treemap;
			base.InsertItem(index, item);

			// The Contains check keeps a binder from being added to the grid twice, which
			// Silverlight rejects because an element can have only one parent.
			if (Treemap != null && Treemap.BindersGrid != null && !Treemap.BindersGrid.Children.Contains(item))
			{
				Treemap.BindersGrid.Children.Add(item);
			}
		}        

		#endregion // Base class overrides

		#region Members

		[Weak]
		private XamTreemap _treemap;

		#endregion // Members
    }
}
