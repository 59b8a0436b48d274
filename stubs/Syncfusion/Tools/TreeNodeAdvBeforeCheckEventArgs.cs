// Stand-in for Syncfusion's tree view: a check-state change that a BeforeCheck handler may cancel.
using System.ComponentModel;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public delegate void TreeViewAdvBeforeCheckEventHandler(object sender, TreeNodeAdvBeforeCheckEventArgs e);

    public class TreeNodeAdvBeforeCheckEventArgs : CancelEventArgs
    {
        private readonly TreeNodeAdv _node;
        private readonly CheckState _newCheckState;

        public TreeNodeAdvBeforeCheckEventArgs(TreeNodeAdv node, CheckState newCheckState)
        {
            _node = node;
            _newCheckState = newCheckState;
        }

        public TreeNodeAdv Node
        {
            get { return _node; }
        }

        public CheckState NewCheckState
        {
            get { return _newCheckState; }
        }
    }
}
