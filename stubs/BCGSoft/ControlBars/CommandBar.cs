// Stand-in for BCGSoft's command bar: a WinForms ToolStrip whose buttons are added through
// ItemCollection. The layout flags of the real bar are kept as plain values.
using System.Windows.Forms;
using BCGSoft.Design.Shared;
using BCGSoft.Shared;

namespace BCGSoft.ControlBars
{
    public class CommandBar : ToolStrip
    {
        private CommandBarInfo _layoutInfo;

        public CommandBar()
        {
            GripStyle = ToolStripGripStyle.Hidden;
            ItemCollection = new CommandBarItemCollection(this);
        }

        public CommandBarManager ParentCommandBarManager { get; set; }
        public int ID { get; set; }
        public CommandBarItemCollection ItemCollection { get; private set; }

        /// <summary>Where the bar docks; a bar on the top edge docks to the top of its parent.</summary>
        public CommandBarInfo LayoutInfo
        {
            get { return _layoutInfo; }
            set
            {
                _layoutInfo = value;
                if (value != null && value.Edge == DockEdge.Top) Dock = DockStyle.Top;
            }
        }

        public bool CanBeClosed { get; set; }
        public bool ForceIgnoreRowHeight { get; set; }
        public bool HasCustomizeButton { get; set; }
        public bool IgnoreRowHeight { get; set; }
        public bool IsCustomizable { get; set; }
        public bool IsStandAloneMode { get; set; }
        public int InternalOffset { get; set; }
        public bool NeedUpdateCommonState { get; set; }
    }
}
