// Stand-in for Syncfusion's tree view: the node an AfterCheck notice is about.
using System;

namespace Syncfusion.Windows.Forms.Tools
{
    public delegate void TreeNodeAdvEventHandler(object sender, TreeNodeAdvEventArgs e);

    public class TreeNodeAdvEventArgs : EventArgs
    {
        private readonly TreeNodeAdv _node;

        public TreeNodeAdvEventArgs(TreeNodeAdv node)
        {
            _node = node;
        }

        public TreeNodeAdv Node
        {
            get { return _node; }
        }
    }
}
