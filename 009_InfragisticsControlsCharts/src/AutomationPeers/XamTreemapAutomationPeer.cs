/*
 * Exposes the treemap control to UI automation and implements the multiple-view pattern, encoding
 * each combination of layout type and orientation as an integer view id. The low two bits hold the
 * layout type and a separate bit marks vertical orientation. CurrentView builds an id from the
 * control, SetCurrentView decodes one back onto it, and GetViewName turns one into text. The
 * constructor subscribes to the control's layout type change event and remembers the current view,
 * so each change can be reported to automation clients with its previous and new ids.
 */
using System;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Automation;
using System.Windows.Controls;

namespace Infragistics.Controls.Charts.AutomationPeers
{
    #region XamTreemapAutomationPeer
    /// <summary>
    /// Represents a type that exposes the <see cref="XamTreemap"/> type to UI automation.
    /// </summary>
    public class XamTreemapAutomationPeer : FrameworkElementAutomationPeer, IMultipleViewProvider
    {
        private static readonly int TypeMask = 3;
        private static readonly int Vertical = 4;
        /// <summary>
        /// Only these five ids are accepted by IsValidId; any other value, such as 3 or 5, is
        /// treated as unknown.
        /// </summary>
        private static readonly int[] supportedViews = new int[] {
            0,
            1,
            2,
            Vertical,
            Vertical | 2,
        };

        private XamTreemap _treemap;
        private int _lastView;

        public XamTreemapAutomationPeer(XamTreemap treemap)
            : base(treemap)
        {
            Treemap = treemap;
            _lastView = CurrentView;
            // do the event registration
            Treemap.LayoutTypeChanged += new EventHandler<LayoutTypeChangedEventArgs>(Treemap_LayoutTypeChanged);
        }

        public XamTreemap Treemap
        {
            get { return _treemap; }
            set { _treemap = value; }
        }

        public int CurrentView
        {
            get
            {
                // Squarified layout ignores orientation, so its id never carries the vertical bit,
                // and horizontal layouts likewise use the bare layout type value.
                if ((Treemap.LayoutType == LayoutType.Squarified) || (Treemap.LayoutOrientation == Orientation.Horizontal))
                    return (int)Treemap.LayoutType;
                else
                    return Vertical | (int)Treemap.LayoutType;
            }
        }

        public int[] GetSupportedViews()
        {
            return supportedViews;
        }

        public string GetViewName(int viewId)
        {
            if (!IsValidId(viewId))
                return string.Empty;

            // For example, id 6 masks to 6 & 3 = 2 for the layout type, and 6 & 4 is nonzero, so
            // the name reads "Vertical " followed by that type's name.
            LayoutType type = (LayoutType)(viewId & TypeMask);

            if (type == LayoutType.Squarified)
                return type.ToString();

            if ((viewId & Vertical) != 0)
                return "Vertical " + type.ToString();
            else
                return "Horizontal " + type.ToString();
        }

        public void SetCurrentView(int viewId)
        {
            // Unknown ids are ignored without changing the control's layout type or orientation.
            if (!IsValidId(viewId))
                return;

            Treemap.LayoutType = (LayoutType)(viewId & TypeMask);

            if ((viewId & Vertical) != 0)
                Treemap.LayoutOrientation = Orientation.Vertical;
            else
                Treemap.LayoutOrientation = Orientation.Horizontal;
        }

        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            return AutomationControlType.Custom;
        }

        protected override string GetClassNameCore()
        {
            return Treemap.GetType().Name;
        }

        protected override string GetNameCore()
        {
            if (string.IsNullOrEmpty(Treemap.Name))
                return Treemap.GetType().Name;
            else
                return Treemap.Name;
        }

        public override object GetPattern(PatternInterface patternInterface)
        {
            if (patternInterface == PatternInterface.MultipleView)
                return this;
            else
                return base.GetPattern(patternInterface);
        }

        private void Treemap_LayoutTypeChanged(object sender, LayoutTypeChangedEventArgs e)
        {
            RaiseLayoutTypeChangedEvent(e.NewLayoutType);
        }

        private void RaiseLayoutTypeChangedEvent(LayoutType newLayoutType)
        {
            // _lastView is refreshed even when no listener exists, so the old value sent with a
            // later event still matches the view that was actually shown.
            int oldView = _lastView;
            _lastView = CurrentView;
            if (AutomationPeer.ListenerExists(AutomationEvents.PropertyChanged))
            {
                base.RaisePropertyChangedEvent(MultipleViewPatternIdentifiers.CurrentViewProperty,
                    oldView, _lastView);
            }
        }

        private bool IsValidId(int viewId)
        {
            for (int i = 0; i < supportedViews.GetLength(0); ++i)
            {
                if (viewId == supportedViews[i])
                    return true;
            }
            return false;
        }
    }
    #endregion // XamTreemapAutomationPeer
}
