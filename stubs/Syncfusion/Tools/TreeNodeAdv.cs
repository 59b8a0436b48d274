// Stand-in for Syncfusion's tree view: a node with text, children, a (three-state) check box and
// image indices. Each node is shown through a WinForms TreeNode that follows its state.
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public class TreeNodeAdv
    {
        private readonly TreeNodeAdvCollection _nodes;
        private readonly TreeNode _viewNode;
        private readonly TreeNodeAdvStyleInfo _childStyle = new TreeNodeAdvStyleInfo();
        private CheckState _checkState = CheckState.Unchecked;
        private bool _expanded;
        private bool _showCheckBox;
        private int[] _leftImageIndices = new int[0];

        public TreeNodeAdv()
        {
            _nodes = new TreeNodeAdvCollection(this);
            _viewNode = new TreeNode();
            _viewNode.Tag = this;
            InteractiveCheckBox = true;
        }

        #region tree structure
        /// <summary>The node whose Nodes hold this one (a tree's hidden root included).</summary>
        internal TreeNodeAdv Owner { get; set; }

        /// <summary>The tree this node is the hidden root of, or null for an ordinary node.</summary>
        internal TreeViewAdv RootOf { get; set; }

        internal TreeNode ViewNode
        {
            get { return _viewNode; }
        }

        public TreeNodeAdvCollection Nodes
        {
            get { return _nodes; }
        }

        /// <summary>
        /// A top-level node has no parent: the tree's hidden root is not reported.
        /// </summary>
        public TreeNodeAdv Parent
        {
            get { return (Owner == null || Owner.RootOf != null) ? null : Owner; }
        }

        internal TreeViewAdv TreeView
        {
            get
            {
                TreeNodeAdv node = this;
                while (node.Owner != null)
                {
                    node = node.Owner;
                }
                return node.RootOf;
            }
        }
        #endregion

        public string Text
        {
            get { return _viewNode.Text; }
            set { _viewNode.Text = value; }
        }

        #region check box
        public bool ShowCheckBox
        {
            get { return _showCheckBox; }
            set
            {
                _showCheckBox = value;
                TreeViewAdv tree = TreeView;
                if (value && tree != null)
                {
                    tree.InnerTree.CheckBoxes = true;
                }
            }
        }

        /// <summary>
        /// Whether the box is linked to its parent's and children's boxes; the stand-in does not link
        /// them, either way the user can toggle the box.
        /// </summary>
        public bool InteractiveCheckBox { get; set; }

        public bool Checked
        {
            get { return _checkState == CheckState.Checked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        /// <summary>
        /// Inside a tree a change raises the tree's BeforeCheck (which may cancel it) and AfterCheck,
        /// whether it comes from code or from the user.
        /// </summary>
        public CheckState CheckState
        {
            get { return _checkState; }
            set { ChangeCheckState(value); }
        }

        internal bool ChangeCheckState(CheckState value)
        {
            if (_checkState == value)
            {
                return true;
            }
            TreeViewAdv tree = TreeView;
            if (tree != null && !tree.RaiseBeforeCheck(this, value))
            {
                return false;
            }
            _checkState = value;
            if (tree != null)
            {
                tree.ShowCheckState(this);
                tree.RaiseAfterCheck(this);
            }
            return true;
        }
        #endregion

        #region expand
        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                _expanded = value;
                if (TreeView != null)
                {
                    ShowExpanded();
                }
            }
        }

        internal void SetExpandedFromView(bool value)
        {
            _expanded = value;
        }

        public void CollapseAll()
        {
            foreach (TreeNodeAdv child in _nodes)
            {
                child.CollapseAll();
            }
            Expanded = false;
        }

        private void ShowExpanded()
        {
            if (_expanded && !_viewNode.IsExpanded)
            {
                _viewNode.Expand();
            }
            else if (!_expanded && _viewNode.IsExpanded)
            {
                _viewNode.Collapse();
            }
        }
        #endregion

        #region option buttons (kept only; the stand-in draws none)
        public bool Optioned { get; set; }

        public bool EnsureDefaultOptionedChild { get; set; }

        public TreeNodeAdvStyleInfo ChildStyle
        {
            get { return _childStyle; }
        }
        #endregion

        /// <summary>The first index is shown from the tree's LeftImageList.</summary>
        public int[] LeftImageIndices
        {
            get { return _leftImageIndices; }
            set
            {
                _leftImageIndices = value ?? new int[0];
                int index = (_leftImageIndices.Length > 0) ? _leftImageIndices[0] : -1;
                _viewNode.ImageIndex = index;
                _viewNode.SelectedImageIndex = index;
            }
        }

        /// <summary>
        /// Called once this node's WinForms node is placed; brings its view and its children's up
        /// to date with the model when it now belongs to a tree.
        /// </summary>
        internal void Attached()
        {
            TreeViewAdv tree = TreeView;
            if (tree == null)
            {
                return;
            }
            if (_showCheckBox)
            {
                tree.InnerTree.CheckBoxes = true;
            }
            tree.ShowCheckState(this);
            foreach (TreeNodeAdv child in _nodes)
            {
                child.Attached();
            }
            ShowExpanded();
        }
    }
}
