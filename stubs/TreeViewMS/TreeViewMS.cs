// Stand-in for TreeViewMS.TreeViewMS, a multi-select TreeView: a click selects one node, Ctrl-click adds or removes a node, Shift-click selects the shown nodes between the last click and this one.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TreeViewMS
{
    public class TreeViewMS : TreeView
    {
        private ArrayList selectedNodes;
        private readonly List<TreeNode> highlighted = new List<TreeNode>();
        private TreeNode lastNode;

        public TreeViewMS()
        {
            selectedNodes = new NodeList(this);
        }

        public ArrayList SelectedNodes
        {
            get
            {
                return selectedNodes;
            }
            set
            {
                // The form designer assigns a value read from the form's resources, which may be null.
                selectedNodes = new NodeList(this);
                if (value != null)
                    selectedNodes.AddRange(value);
                Highlight();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            TreeNode node = GetNodeAt(e.X, e.Y);
            if (e.Button == MouseButtons.Left && node != null && node.Bounds.Contains(e.X, e.Y))
                Pick(node, ModifierKeys);
            base.OnMouseDown(e);
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            // Mouse clicks are handled in OnMouseDown, which also sees a click on the node that is
            // already the TreeView's own selection.
            if (e.Action == TreeViewAction.ByKeyboard)
                Pick(e.Node, ModifierKeys);
            base.OnAfterSelect(e);
        }

        private void Pick(TreeNode node, Keys keys)
        {
            if ((keys & Keys.Control) == Keys.Control)
            {
                if (selectedNodes.Contains(node))
                    selectedNodes.Remove(node);
                else
                    selectedNodes.Add(node);
                lastNode = node;
            }
            else if ((keys & Keys.Shift) == Keys.Shift && lastNode != null && lastNode.TreeView == this)
            {
                List<TreeNode> shown = new List<TreeNode>();
                AddShown(Nodes, shown);
                int from = shown.IndexOf(lastNode);
                int to = shown.IndexOf(node);
                selectedNodes.Clear();
                for (int i = System.Math.Min(from, to); i <= System.Math.Max(from, to); i++)
                    selectedNodes.Add(shown[i]);
            }
            else
            {
                selectedNodes.Clear();
                selectedNodes.Add(node);
                lastNode = node;
            }
            Highlight();
        }

        private static void AddShown(TreeNodeCollection nodes, List<TreeNode> shown)
        {
            foreach (TreeNode node in nodes)
            {
                shown.Add(node);
                if (node.IsExpanded)
                    AddShown(node.Nodes, shown);
            }
        }

        private void Highlight()
        {
            foreach (TreeNode node in highlighted)
            {
                node.BackColor = Color.Empty;
                node.ForeColor = Color.Empty;
            }
            highlighted.Clear();
            foreach (TreeNode node in selectedNodes)
            {
                node.BackColor = SystemColors.Highlight;
                node.ForeColor = SystemColors.HighlightText;
                highlighted.Add(node);
            }
        }

        /// <summary>
        /// The form clears SelectedNodes directly, so clearing also removes the highlight.
        /// </summary>
        private class NodeList : ArrayList
        {
            private readonly TreeViewMS owner;

            public NodeList(TreeViewMS owner)
            {
                this.owner = owner;
            }

            public override void Clear()
            {
                base.Clear();
                owner.Highlight();
            }
        }
    }
}
