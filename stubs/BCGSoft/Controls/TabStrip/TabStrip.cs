// Stand-in for BCGSoft's tab strip: a ToolStrip with one button per visible TabItem; clicking a
// tab shows its panel in the owning TabControlEx.
using System.Linq;
using System.Windows.Forms;

namespace BCGSoft.Controls.TabStrip
{
    public class TabStrip : ToolStrip
    {
        private readonly TabControlEx _owner;

        internal TabStrip(TabControlEx owner)
        {
            _owner = owner;
            GripStyle = ToolStripGripStyle.Hidden;
            RenderMode = ToolStripRenderMode.System;
            TabCollection = new TabItemCollection(this);
            CommandPanel = new TabStripCommandPanel(this);
        }

        public TabItemCollection TabCollection { get; private set; }
        public TabStripCommandPanel CommandPanel { get; private set; }

        public void AdjustLayout()
        {
            Rebuild();
        }

        /// <summary>Makes the item's tab visible on the strip (and active when select is set).</summary>
        public void ScrollToItem(TabItem item, bool select)
        {
            if (select) Select(item);
        }

        internal void Select(TabItem item)
        {
            if (item != null && item.RelatedControl != null) _owner.ActiveControl = item.RelatedControl;
        }

        internal void Rebuild()
        {
            SuspendLayout();
            Items.Clear();
            OverflowButton.Visible = CommandPanel == null || CommandPanel.HasScrollButtons;
            foreach (TabItem item in TabCollection.Where(t => t.Visible))
            {
                TabItem tab = item;
                ToolStripButton button = new ToolStripButton(tab.Label)
                {
                    Checked = tab.RelatedControl != null && tab.RelatedControl == _owner.ActiveControl,
                    Tag = tab
                };
                button.Click += (s, e) => Select(tab);
                Items.Add(button);
            }
            if (CommandPanel != null && CommandPanel.HasCloseButton)
            {
                ToolStripButton close = new ToolStripButton("×") { Alignment = ToolStripItemAlignment.Right };
                close.Click += (s, e) =>
                {
                    TabItem active = TabCollection.FirstOrDefault(t => t.RelatedControl == _owner.ActiveControl);
                    if (active != null) active.Visible = false;
                };
                Items.Add(close);
            }
            ResumeLayout();
        }
    }
}
