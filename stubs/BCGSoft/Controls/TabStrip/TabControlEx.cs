// Stand-in for BCGSoft's TabControlEx: a tab strip on top and, below it, the TabbedPanel of the
// active tab. The strip is kept as the last child, so Controls[i] is the i-th panel added.
using System.Drawing;
using System.Windows.Forms;

namespace BCGSoft.Controls.TabStrip
{
    public class TabControlEx : Control
    {
        private Control _active;

        public TabControlEx()
        {
            TabStripControl = new TabStrip(this);
            Controls.Add(TabStripControl);
        }

        public TabStrip TabStripControl { get; private set; }

        /// <summary>The panel shown; setting it shows that panel and marks its tab.</summary>
        public Control ActiveControl
        {
            get { return _active; }
            set
            {
                _active = value;
                foreach (Control c in Controls)
                    if (c != TabStripControl) c.Visible = c == value;
                TabStripControl.Rebuild();
                PerformLayout();
            }
        }

        public void AdjustLayout()
        {
            PerformLayout();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control == TabStripControl) return;
            e.Control.Visible = e.Control == _active;
            Controls.SetChildIndex(TabStripControl, Controls.Count - 1);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int stripHeight = TabStripControl.PreferredSize.Height;
            TabStripControl.SetBounds(0, 0, Width, stripHeight);
            Rectangle page = new Rectangle(0, stripHeight, Width, System.Math.Max(0, Height - stripHeight));
            foreach (Control c in Controls)
                if (c != TabStripControl) c.Bounds = page;
        }
    }
}
