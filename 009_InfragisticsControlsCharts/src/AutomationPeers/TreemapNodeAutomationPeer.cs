/*
 * Exposes one treemap node to UI automation as a custom control. The peer is named by the node's
 * text, and its child peers are built from the node's own Children, so the automation tree follows
 * the node hierarchy.
 */
using System.Windows.Automation.Peers;
using System.Collections.Generic;

namespace Infragistics.Controls.Charts.AutomationPeers
{
    #region TreemapNodeAutomationPeer
    /// <summary>
    /// Represents a type that exposes the <see cref="TreemapNode"/> type to UI automation.
    /// </summary>
    public class TreemapNodeAutomationPeer : FrameworkElementAutomationPeer
    {
        public TreemapNodeAutomationPeer(TreemapNode node)
            : base(node)
        {
            Node = node;
        }

        private TreemapNode Node
        {
            get;
            set;
        }

        protected override List<AutomationPeer> GetChildrenCore()
        {
            var peers = new List<AutomationPeer>();
            AutomationPeer peer;
            foreach (TreemapNode child in Node.Children)
            {
                // An existing peer for the child is reused when one is registered, and a new one
                // is created only otherwise. A child that yields no peer is left out of the list.
                peer = FrameworkElementAutomationPeer.FromElement(child) ??
                    FrameworkElementAutomationPeer.CreatePeerForElement(child);
                if (peer != null)
                    peers.Add(peer);
            }
            return peers;
        }

        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            return AutomationControlType.Custom;
        }

        protected override string GetClassNameCore()
        {
            return Node.GetType().Name;
        }

        protected override string GetNameCore()
        {
            // Null or empty text falls back to the runtime type name, so the peer never reports a
            // blank name.
            if (string.IsNullOrEmpty(Node.Text))
                return Node.GetType().Name;
            else
                return Node.Text;
        }

        public override object GetPattern(PatternInterface patternInterface)
        {
            return base.GetPattern(patternInterface);
        }
    }
    #endregion // TreemapNodeAutomationPeer
}
