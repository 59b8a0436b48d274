// Stand-in for Syncfusion's tree view control, built on a WinForms TreeView that fills it. Nodes
// are TreeNodeAdv objects; check changes from code or from the user raise BeforeCheck (which may
// cancel) and AfterCheck. The stand-in selects one node at a time whatever SelectionMode says.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public class TreeViewAdv : Control, ISupportInitialize
    {
        private readonly TreeView _tree = new TreeView();
        private readonly TreeNodeAdv _root = new TreeNodeAdv();
        private readonly List<StyleNamePair> _baseStylePairs = new List<StyleNamePair>();
        private readonly Label _helpTextControl = new Label();
        private readonly Label _toolTipControl = new Label();
        private ImageList _rightImageList;
        private Border3DStyle _border3DStyle = Border3DStyle.Sunken;
        // Set while the WinForms tree is updated from the model, so its own events are not
        // taken for user input.
        private bool _showing;

        public event TreeViewAdvBeforeCheckEventHandler BeforeCheck;
        public event TreeNodeAdvEventHandler AfterCheck;
        public event EventHandler AfterSelect;

        public TreeViewAdv()
        {
            _root.RootOf = this;
            _tree.Dock = DockStyle.Fill;
            _tree.BorderStyle = BorderStyle.Fixed3D;
            _tree.HideSelection = false;
            _tree.AfterCheck += new TreeViewEventHandler(OnInnerAfterCheck);
            _tree.AfterSelect += new TreeViewEventHandler(OnInnerAfterSelect);
            _tree.AfterExpand += new TreeViewEventHandler(OnInnerAfterExpand);
            _tree.AfterCollapse += new TreeViewEventHandler(OnInnerAfterCollapse);
            Controls.Add(_tree);
            EnsureVisibleSelectedNode = true;
        }

        internal TreeView InnerTree
        {
            get { return _tree; }
        }

        protected override Size DefaultSize
        {
            get { return new Size(121, 97); }
        }

        #region nodes
        /// <summary>The hidden root whose Nodes are the top-level nodes.</summary>
        public TreeNodeAdv Root
        {
            get { return _root; }
        }

        public TreeNodeAdvCollection Nodes
        {
            get { return _root.Nodes; }
        }

        public TreeNodeAdv SelectedNode
        {
            get { return (_tree.SelectedNode == null) ? null : _tree.SelectedNode.Tag as TreeNodeAdv; }
            set
            {
                _tree.SelectedNode = (value == null) ? null : value.ViewNode;
                if (value != null && EnsureVisibleSelectedNode)
                {
                    value.ViewNode.EnsureVisible();
                }
            }
        }

        /// <summary>
        /// The list holds at most one node, which is SelectedNode, and it is empty when nothing is
        /// selected. In Syncfusion's tree, this property lists every node selected in a
        /// multi-select mode.
        /// </summary>
        public ReadOnlyCollection<TreeNodeAdv> SelectedNodes
        {
            get
            {
                List<TreeNodeAdv> list = new List<TreeNodeAdv>();
                if (SelectedNode != null)
                {
                    list.Add(SelectedNode);
                }
                return list.AsReadOnly();
            }
        }

        /// <summary>Every checked node, depth first.</summary>
        public ReadOnlyCollection<TreeNodeAdv> CheckedNodes
        {
            get { return Collect(delegate(TreeNodeAdv n) { return n.CheckState == CheckState.Checked; }); }
        }

        /// <summary>Every node that has children and is not expanded, depth first.</summary>
        public ReadOnlyCollection<TreeNodeAdv> CollapsedNodes
        {
            get { return Collect(delegate(TreeNodeAdv n) { return n.Nodes.Count > 0 && !n.Expanded; }); }
        }

        private ReadOnlyCollection<TreeNodeAdv> Collect(Predicate<TreeNodeAdv> match)
        {
            List<TreeNodeAdv> list = new List<TreeNodeAdv>();
            Stack<TreeNodeAdv> stack = new Stack<TreeNodeAdv>();
            for (int i = Nodes.Count - 1; i >= 0; i--)
            {
                stack.Push(Nodes[i]);
            }
            while (stack.Count > 0)
            {
                TreeNodeAdv node = stack.Pop();
                if (match(node))
                {
                    list.Add(node);
                }
                for (int i = node.Nodes.Count - 1; i >= 0; i--)
                {
                    stack.Push(node.Nodes[i]);
                }
            }
            return list.AsReadOnly();
        }

        public void BeginUpdate()
        {
            _tree.BeginUpdate();
        }

        public void EndUpdate()
        {
            _tree.EndUpdate();
        }
        #endregion

        #region appearance
        public ImageList LeftImageList
        {
            get { return _tree.ImageList; }
            set { _tree.ImageList = value; }
        }

        /// <summary>Kept only: the WinForms tree shows one image per node.</summary>
        public ImageList RightImageList
        {
            get { return _rightImageList; }
            set { _rightImageList = value; }
        }

        public bool ShowCheckBoxes
        {
            get { return _tree.CheckBoxes; }
            set { _tree.CheckBoxes = value; }
        }

        public bool FullRowSelect
        {
            get { return _tree.FullRowSelect; }
            set { _tree.FullRowSelect = value; }
        }

        public bool HideSelection
        {
            get { return _tree.HideSelection; }
            set { _tree.HideSelection = value; }
        }

        public bool EnsureVisibleSelectedNode { get; set; }

        public TreeSelectionMode SelectionMode { get; set; }

        public Border3DStyle Border3DStyle
        {
            get { return _border3DStyle; }
            set
            {
                _border3DStyle = value;
                _tree.BorderStyle = (value == Border3DStyle.Flat) ? BorderStyle.FixedSingle : BorderStyle.Fixed3D;
            }
        }

        public List<StyleNamePair> BaseStylePairs
        {
            get { return _baseStylePairs; }
        }

        public Label HelpTextControl
        {
            get { return _helpTextControl; }
        }

        public Label ToolTipControl
        {
            get { return _toolTipControl; }
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            _tree.BackColor = BackColor;
        }
        #endregion

        #region check and select events
        internal bool RaiseBeforeCheck(TreeNodeAdv node, CheckState newState)
        {
            TreeNodeAdvBeforeCheckEventArgs e = new TreeNodeAdvBeforeCheckEventArgs(node, newState);
            if (BeforeCheck != null)
            {
                BeforeCheck(this, e);
            }
            return !e.Cancel;
        }

        internal void RaiseAfterCheck(TreeNodeAdv node)
        {
            if (AfterCheck != null)
            {
                AfterCheck(this, new TreeNodeAdvEventArgs(node));
            }
        }

        internal void ShowCheckState(TreeNodeAdv node)
        {
            // An Indeterminate state shows here as an empty box, because the WinForms check box
            // has only two states; Syncfusion's tree draws a separate mark for Indeterminate.
            bool check = node.CheckState == CheckState.Checked;
            if (node.ViewNode.Checked == check)
            {
                return;
            }
            _showing = true;
            try
            {
                node.ViewNode.Checked = check;
            }
            finally
            {
                _showing = false;
            }
        }

        /// <summary>
        /// The user ticked a box: the model decides. A change that BeforeCheck cancels is put back.
        /// </summary>
        private void OnInnerAfterCheck(object sender, TreeViewEventArgs e)
        {
            if (_showing)
            {
                return;
            }
            TreeNodeAdv node = e.Node.Tag as TreeNodeAdv;
            if (node == null)
            {
                return;
            }
            CheckState wanted = e.Node.Checked ? CheckState.Checked : CheckState.Unchecked;
            if (!node.ChangeCheckState(wanted))
            {
                ShowCheckState(node);
            }
        }

        private void OnInnerAfterSelect(object sender, TreeViewEventArgs e)
        {
            if (AfterSelect != null)
            {
                AfterSelect(this, EventArgs.Empty);
            }
        }

        private void OnInnerAfterExpand(object sender, TreeViewEventArgs e)
        {
            TreeNodeAdv node = e.Node.Tag as TreeNodeAdv;
            if (node != null)
            {
                node.SetExpandedFromView(true);
            }
        }

        private void OnInnerAfterCollapse(object sender, TreeViewEventArgs e)
        {
            TreeNodeAdv node = e.Node.Tag as TreeNodeAdv;
            if (node != null)
            {
                node.SetExpandedFromView(false);
            }
        }
        #endregion

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
