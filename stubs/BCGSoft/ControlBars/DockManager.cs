// Stand-in for BCGSoft's DockManager: places DockingPanes in a host control (docked panes share a
// tabbed strip along the bottom, split from the rest by a splitter) or floats them in tool
// windows, and reports panes that are closed.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace BCGSoft.ControlBars
{
    public class DockManager : Component
    {
        private readonly List<DockingPane> _panes = new List<DockingPane>();
        private TabControl _dockTabs;
        private Splitter _splitter;

        public DockManager(Control host)
        {
            Host = host;
            DockHeight = 220;
        }

        /// <summary>The control (usually the main form) the panes dock into.</summary>
        public Control Host { get; private set; }

        /// <summary>Height of the docked strip.</summary>
        public int DockHeight { get; set; }

        public IList<DockingPane> Panes { get { return _panes.AsReadOnly(); } }

        public event DockingPaneClosedEventHandler DockingPaneClosed;

        public DockingPane FindPane(string name)
        {
            return _panes.FirstOrDefault(p => p.Name == name);
        }

        /// <summary>Places the pane (adding it to the manager first if needed).</summary>
        public void Dock(DockingPane pane, DockingPaneState state, DockingPane neighbor)
        {
            if (!_panes.Contains(pane))
            {
                _panes.Add(pane);
                pane.DockManager = this;
            }
            Detach(pane);
            pane.SetState(state);
            pane.Visible = true;
            if (state == DockingPaneState.Floating)
            {
                Form window = new Form
                {
                    Text = pane.Text,
                    FormBorderStyle = FormBorderStyle.SizableToolWindow,
                    ShowInTaskbar = false,
                    StartPosition = FormStartPosition.CenterParent,
                    ClientSize = pane.FloatingSize
                };
                pane.Dock = DockStyle.Fill;
                window.Controls.Add(pane);
                window.FormClosing += (s, e) =>
                {
                    if (e.CloseReason != CloseReason.UserClosing) return;
                    e.Cancel = true;
                    ClosePane(pane);
                };
                Form owner = Host.FindForm();
                if (owner != null && owner.Visible) window.Show(owner);
                else window.Show();
                return;
            }
            EnsureDockTabs();
            TabPage page = new TabPage(pane.Text) { Tag = pane };
            pane.Dock = DockStyle.Fill;
            page.Controls.Add(pane);
            _dockTabs.TabPages.Add(page);
            _dockTabs.SelectedTab = page;
            _dockTabs.Visible = _splitter.Visible = true;
        }

        /// <summary>Brings the pane into view; a closed pane is placed again in its last state.</summary>
        public void Activate(DockingPane pane)
        {
            if (pane.Parent == null)
            {
                Dock(pane, pane.PaneState, null);
                return;
            }
            pane.Visible = true;
            Form window = pane.Parent as Form;
            if (window != null)
            {
                window.Show();
                window.Activate();
                return;
            }
            TabPage page = pane.Parent as TabPage;
            if (page != null) _dockTabs.SelectedTab = page;
            pane.Focus();
        }

        public void ClosePane(DockingPane pane)
        {
            Detach(pane);
            pane.Visible = false;
            _panes.Remove(pane);
            DockingPaneClosed?.Invoke(this, new DockingPaneClosedEventArgs(pane));
        }

        /// <summary>Takes the pane out of its tab page or tool window.</summary>
        private void Detach(DockingPane pane)
        {
            Control parent = pane.Parent;
            if (parent == null) return;
            parent.Controls.Remove(pane);
            if (parent is Form window)
            {
                window.Dispose();
            }
            else if (parent is TabPage page)
            {
                _dockTabs.TabPages.Remove(page);
                page.Dispose();
                if (_dockTabs.TabPages.Count == 0) _dockTabs.Visible = _splitter.Visible = false;
            }
        }

        private void EnsureDockTabs()
        {
            if (_dockTabs != null) return;
            _dockTabs = new TabControl { Dock = DockStyle.Bottom, Height = DockHeight, Alignment = TabAlignment.Bottom };
            _splitter = new Splitter { Dock = DockStyle.Bottom };
            Host.Controls.Add(_dockTabs);
            Host.Controls.Add(_splitter);
            // Docking lays out the back-most control first: the strip goes to the very bottom,
            // the splitter just above it.
            _splitter.SendToBack();
            _dockTabs.SendToBack();
        }
    }
}
