/*
 * Extends the Syncfusion tree view with helpers that address MTreeNode items by a type/key pair.
 * Searches walk the tree depth-first through FindNode_Sub. The modify, delete, parent and sub-node
 * helpers that take a type and key start from FindNode and do nothing, or return null, when no
 * node matches. Other helpers build preconfigured nodes, copy out the selection or a node's
 * children, and expose the control's height. Nodes reached by a search or a child copy are cast to
 * MTreeNode, so the tree is meant to hold only that type.
 */
using System;
using Syncfusion.Windows.Forms.Tools;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MLib
{
    public class MTreeView : TreeViewAdv
    {
        private System.ComponentModel.IContainer components;

        public MTreeView()
        {
            InitializeComponent();
        }

        public void SetLeftImageList(ImageList img)
        {
            this.LeftImageList = img;
        }
        public void SetRightImageList(ImageList img)
        {
            this.RightImageList = img;
        }

        public void AddNode(MTreeNode node)
        {
            Nodes.Add(node);
        }
        /// <summary>
        /// Replaces the found node in the tree with the new node at the same position.
        /// </summary>
        public void ModifyNode(UInt32 nType, UInt32 nKey, MTreeNode NewNode)
        {
            MTreeNode node = FindNode(nType, nKey);
            if (node == null)
            {
                return;
            }
            // A top-level node has no parent, so its siblings live in the view's own Nodes
            // collection.
            TreeNodeAdvCollection owner = (node.Parent == null) ? Nodes : node.Parent.Nodes;
            // The index is taken before removal so the replacement lands in the same slot. A node
            // at index 2 is replaced by a new node inserted at 2.
            int nIndex = owner.IndexOf(node);
            owner.Remove(node);
            owner.Insert(nIndex, NewNode);
        }
        public void ModifyNode(UInt32 nType, UInt32 nKey, string NewText)
        {
            MTreeNode node = FindNode(nType, nKey);
            if (node == null)
            {
                return;
            }
            node.Text = NewText;
        }

        /// <summary>
        /// A null parent means the node is top-level.
        /// </summary>
        public void DeleteNode(MTreeNode parent, MTreeNode node)
        {
            if (parent == null)
            {
                Nodes.Remove(node);
            }
            else
            {
                parent.Nodes.Remove(node);
            }
        }
        public void DeleteNode(UInt32 nType, UInt32 nKey)
        {
            MTreeNode node = FindNode(nType, nKey);
            if (node == null)
            {
                return;
            }
            // The parent is cast to MTreeNode. For a top-level node it is null, which selects the
            // top-level branch.
            DeleteNode((MTreeNode)node.Parent, node);
        }

        public void DeleteAll()
        {
            this.Nodes.Clear();
        }

        /// <summary>
        /// Appends to the caller's list without clearing it. Returns the number of selected nodes,
        /// not the list's new length.
        /// </summary>
        public int GetSelectNodeList(ref List <MTreeNode> SelectNode)
        {
            int nNum = this.SelectedNodes.Count;
            foreach (MTreeNode stNode in this.SelectedNodes)
            {
                SelectNode.Add(stNode);
            }
            return nNum;
        }

        /// <summary>
        /// Builds a node but does not add it to the tree. nIndex becomes its only left image index.
        /// A checkbox is shown, checked and made clickable only when Check is true.
        /// </summary>
        public MTreeNode GetDefaultNode(string Name, bool extend, bool Check, int nIndex)
        {
            MTreeNode node = new MTreeNode();

            node.ChildStyle.EnsureDefaultOptionedChild = true;
            node.EnsureDefaultOptionedChild = true;
            node.Expanded = extend;
            node.Optioned = true;
            node.ShowCheckBox = Check;
            if (Check)
            {
                node.Checked = true;
                node.InteractiveCheckBox = true;
            }
            node.Text = Name;
            node.LeftImageIndices = new int[] {nIndex};
            return node;
        }

        /// <summary>
        /// Returns the first top-level node, or null for an empty tree.
        /// </summary>
        public MTreeNode GetRootNode()
        {
            if (Nodes.Count < 1)
            {
                return null;
            }
            return (MTreeNode)Nodes[0];
        }

        public MTreeNode GetParentNode(UInt32 nType, UInt32 nKey)
        {
            MTreeNode node = FindNode(nType, nKey);
            if (node == null)
            {
                return null;
            }
            return GetParentNode(node);
        }

        public MTreeNode GetParentNode(MTreeNode node)
        {
            return (MTreeNode)(node.Parent);
        }

        # region sub node

        /// <summary>
        /// Returns the node's live child collection, so changes to it change the tree.
        /// </summary>
        public TreeNodeAdvCollection GetSubNodes(UInt32 nType, UInt32 nKey)
        {
            MTreeNode node = FindNode(nType, nKey);
            if (node == null)
            {
                return null;
            }
            return GetSubNodes(node);
        }

        public void GetSubNodes(UInt32 nType, UInt32 nKey, out MTreeNode[] aNode)
        {
            MTreeNode node = FindNode(nType, nKey);
            if (node == null)
            {
                aNode = null;
                return;
            }
            GetSubNodes(node, out aNode);
        }
        /// <summary>
        /// Copies the children into a new array. Later changes to the tree do not alter the array,
        /// though its elements are the same node objects.
        /// </summary>
        public void GetSubNodes(MTreeNode node, out MTreeNode[] aNode)
        {
            if (node == null)
            {
                aNode = null;
                return;
            }
            int nCnt = node.Nodes.Count;
            aNode = new MTreeNode[nCnt];
            for (int i = 0; i < nCnt; i++)
            {
                aNode[i] = (MTreeNode)node.Nodes[i];
            }
        }

        public TreeNodeAdvCollection GetSubNodes(MTreeNode node)
        {
            return node.Nodes;
        }
        #endregion

        public int GetTreeHeight()
        {
            return this.Height;
        }
        public void SetTreeHeight(int nHeight)
        {
            this.Height = nHeight;
        }

        /// <summary>
        /// Searches only below the first top-level node. That node itself and any other top-level
        /// nodes are never matched.
        /// </summary>
        public MTreeNode FindNode(UInt32 type, UInt32 key)
        {
            MTreeNode parent = GetRootNode();
            if (parent == null)
            {
                return null;
            }
            MTreeNode retu = new MTreeNode();

            int nCnt = parent.Nodes.Count;
            for (int i = 0; i < nCnt; i++)
            {
                retu = FindNode_Sub((MTreeNode)parent.Nodes[i], type, key);
                if (retu != null)
                {
                    return retu;
                }
            }
            return null;
        }
        /// <summary>
        /// Searches every top-level node and its descendants, including the top-level nodes
        /// themselves.
        /// </summary>
        public MTreeNode FindNode2(UInt32 type, UInt32 key)
        {
            MTreeNode result = null;

            int nCnt = Nodes.Count;
            for (int i = 0; i < nCnt; i++)
            {
                result = FindNode_Sub((MTreeNode)Nodes[i], type, key);
                if (result != null)
                {
                    return result;
                }
            }
            return null;
        }
        /// <summary>
        /// Pre-order, depth-first: a node is tested before its children, and the first match in
        /// child order is returned. Both type and key must match.
        /// </summary>
        public MTreeNode FindNode_Sub(MTreeNode parent, UInt32 type, UInt32 key)
        {
            if ((parent.NEnumType == type) && (parent.NKey == key))
            {
                return parent;
            }
            MTreeNode retu = new MTreeNode();

            int nCnt = parent.Nodes.Count;
            for (int i = 0; i < nCnt; i++)
            {
                retu = FindNode_Sub((MTreeNode)parent.Nodes[i], type, key);
                if (retu != null)
                {
                    return retu;
                }
            }
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // <summary> 
        // Required method for Designer support - do not modify 
        // the contents of this method with the code editor.
        // </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
