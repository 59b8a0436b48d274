// Stand-in for Syncfusion's tree view: the child nodes of one TreeNodeAdv (or of a tree's root).
// Every change is mirrored onto the WinForms nodes that show them.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public class TreeNodeAdvCollection : IEnumerable<TreeNodeAdv>
    {
        private readonly TreeNodeAdv _owner;
        private readonly List<TreeNodeAdv> _list = new List<TreeNodeAdv>();

        internal TreeNodeAdvCollection(TreeNodeAdv owner)
        {
            _owner = owner;
        }

        public int Count
        {
            get { return _list.Count; }
        }

        public TreeNodeAdv this[int index]
        {
            get { return _list[index]; }
        }

        /// <summary>
        /// A node already held by another collection is moved here.
        /// </summary>
        public int Add(TreeNodeAdv node)
        {
            if (node.Owner != null)
            {
                node.Owner.Nodes.Remove(node);
            }
            _list.Add(node);
            node.Owner = _owner;
            ViewNodes.Add(node.ViewNode);
            node.Attached();
            return _list.Count - 1;
        }

        public int IndexOf(TreeNodeAdv node)
        {
            return _list.IndexOf(node);
        }

        public void Insert(int index, TreeNodeAdv node)
        {
            if (node.Owner != null)
            {
                node.Owner.Nodes.Remove(node);
            }
            _list.Insert(index, node);
            node.Owner = _owner;
            ViewNodes.Insert(index, node.ViewNode);
            node.Attached();
        }

        public void Remove(TreeNodeAdv node)
        {
            if (!_list.Remove(node))
            {
                return;
            }
            node.Owner = null;
            node.ViewNode.Remove();
        }

        public void Clear()
        {
            foreach (TreeNodeAdv node in _list)
            {
                node.Owner = null;
            }
            _list.Clear();
            ViewNodes.Clear();
        }

        public IEnumerator<TreeNodeAdv> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        private TreeNodeCollection ViewNodes
        {
            get
            {
                TreeViewAdv tree = _owner.RootOf;
                return (tree != null) ? tree.InnerTree.Nodes : _owner.ViewNode.Nodes;
            }
        }
    }
}
