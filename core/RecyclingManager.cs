using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Infragistics
{
    /// <summary>
    /// Lends elements to items per panel: an element released by one item is given to the next
    /// item that asks for one of the same kind, so a panel creates only as many elements as it
    /// shows at once.
    /// </summary>
    public class RecyclingManager
    {
        private static RecyclingManager _manager;

        private Dictionary<Panel, PanelElements> _panels = new Dictionary<Panel, PanelElements>();

        /// <summary>
        /// Gets the one manager.
        /// </summary>
        public static RecyclingManager Manager
        {
            get
            {
                if (_manager == null)
                    _manager = new RecyclingManager();
                return _manager;
            }
        }

        /// <summary>
        /// Gives the item a free element of its kind from the panel, or a new one that is added
        /// to the panel's children.
        /// </summary>
        public FrameworkElement AttachElement(ISupportRecycling item, Panel panel)
        {
            PanelElements elements = this.GetElements(panel);
            object key = ResolveKey(item);
            List<FrameworkElement> free;
            FrameworkElement element = null;

            if (elements.Free.TryGetValue(key, out free) && free.Count > 0)
            {
                element = free[free.Count - 1];
                free.RemoveAt(free.Count - 1);
                elements.RecentlyAvailable.Remove(element);
            }
            else
            {
                element = item.CreateInstanceOfRecyclingElement();
                panel.Children.Add(element);
            }

            item.AttachedElement = element;
            item.OnElementAttached(element);
            return element;
        }

        /// <summary>
        /// Takes the item's element back unless the item refuses; returns whether it was taken.
        /// </summary>
        public bool ReleaseElement(ISupportRecycling item, Panel panel)
        {
            FrameworkElement element = item.AttachedElement;
            if (!item.OnElementReleasing(element))
                return false;

            item.AttachedElement = null;
            item.OnElementReleased(element);

            PanelElements elements = this.GetElements(panel);
            object key = ResolveKey(item);
            List<FrameworkElement> free;
            if (!elements.Free.TryGetValue(key, out free))
                elements.Free[key] = free = new List<FrameworkElement>();

            free.Add(element);
            elements.RecentlyAvailable.Add(element);
            return true;
        }

        /// <summary>
        /// Drops the panel's free elements and removes them from the panel.
        /// </summary>
        public void ReleaseAll(Panel panel)
        {
            PanelElements elements;
            if (this._panels.TryGetValue(panel, out elements))
            {
                foreach (List<FrameworkElement> free in elements.Free.Values)
                {
                    foreach (FrameworkElement element in free)
                        panel.Children.Remove(element);
                }
                this._panels.Remove(panel);
            }
        }

        /// <summary>
        /// Returns the elements released since the last call that cleared the list; they are still
        /// children of the panel and wait to be hidden.
        /// </summary>
        public List<FrameworkElement> GetRecentlyAvailableElements(Panel panel, bool clear)
        {
            PanelElements elements = this.GetElements(panel);
            List<FrameworkElement> result = new List<FrameworkElement>(elements.RecentlyAvailable);
            if (clear)
                elements.RecentlyAvailable.Clear();
            return result;
        }

        private PanelElements GetElements(Panel panel)
        {
            PanelElements elements;
            if (!this._panels.TryGetValue(panel, out elements))
                this._panels[panel] = elements = new PanelElements();
            return elements;
        }

        private static object ResolveKey(ISupportRecycling item)
        {
            return (object)item.RecyclingIdentifier ?? item.RecyclingElementType;
        }

        private class PanelElements
        {
            public Dictionary<object, List<FrameworkElement>> Free = new Dictionary<object, List<FrameworkElement>>();
            public List<FrameworkElement> RecentlyAvailable = new List<FrameworkElement>();
        }
    }
}
