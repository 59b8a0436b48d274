using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BCGSoft.ControlBars;

namespace GTS2D_cmd
{
    /// <summary>
    /// Creates, finds, shows and closes the docking panes (tables, result pages) of the main window.
    /// The main window hands in its DockManager with SetDockManager.
    /// </summary>
    public class DockingPaneManager
    {
        private static DockingPaneManager _instance;
        private DockManager _dockManager;
        private readonly List<DockingPane> _disposeWhenClose = new List<DockingPane>();

        public static DockingPaneManager GetInstance()
        {
            if (_instance == null)
            {
                _instance = new DockingPaneManager();
            }
            return _instance;
        }

        public DockManager DockManager
        {
            get { return _dockManager; }
        }

        /// <summary>The main window's command bar manager, which numbers the panes' toolbars and buttons.</summary>
        public CommandBarManager CommandBarManager { get; set; }

        public void SetDockManager(DockManager dockManager)
        {
            if (_dockManager != null)
            {
                _dockManager.DockingPaneClosed -= OnDockingPaneClosed;
            }
            _dockManager = dockManager;
            if (_dockManager != null)
            {
                _dockManager.DockingPaneClosed += OnDockingPaneClosed;
            }
        }

        public DockingPane CreateDockingPane(Control control)
        {
            return CreateDockingPane(control, null, null);
        }

        public DockingPane CreateDockingPane(Control control, Image icon, Toolbar toolbar)
        {
            return CreateDockingPane(control, icon, toolbar, Size.Empty);
        }

        /// <summary>A pane named and captioned after the control (its Tag when it is a title), holding it below the toolbar.</summary>
        public DockingPane CreateDockingPane(Control control, Image icon, Toolbar toolbar, Size size)
        {
            DockingPane pane = new DockingPane();
            pane.Name = control.Name;
            pane.Text = control.Tag as string ?? (control.Text.Length > 0 ? control.Text : control.Name);
            pane.Image = icon;
            if (!size.IsEmpty)
            {
                pane.FloatingSize = size;
            }
            pane.Toolbar = toolbar;
            pane.Content = control;
            return pane;
        }

        public DockingPane FindDockingPaneByName(string name)
        {
            return _dockManager == null ? null : _dockManager.FindPane(name);
        }

        public Control GetControl(DockingPane pane)
        {
            return pane == null ? null : pane.Content;
        }

        public void AttachDockingPane(DockingPaneState state, DockingPane pane)
        {
            AttachDockingPane(state, pane, null);
        }

        /// <summary>Places the pane in the main window, next to <paramref name="neighbor"/> when given.</summary>
        public void AttachDockingPane(DockingPaneState state, DockingPane pane, DockingPane neighbor)
        {
            if (_dockManager != null)
            {
                _dockManager.Dock(pane, state, neighbor);
            }
        }

        public void ShowDockingPane(DockingPane pane)
        {
            pane.Show();
        }

        public void FocusDockingPane(DockingPane pane)
        {
            pane.Show();
            if (pane.Content != null)
            {
                pane.Content.Focus();
            }
        }

        /// <summary>The pane and its control are disposed when the user closes it.</summary>
        public void DisposeWhenClose(DockingPane pane)
        {
            if (!_disposeWhenClose.Contains(pane))
            {
                _disposeWhenClose.Add(pane);
            }
        }

        public void DisposeDockingPane(DockingPane pane)
        {
            _disposeWhenClose.Remove(pane);
            if (_dockManager != null && _dockManager.Panes.Contains(pane))
            {
                _dockManager.ClosePane(pane);
            }
            pane.Dispose();
        }

        private void OnDockingPaneClosed(object sender, DockingPaneClosedEventArgs e)
        {
            if (_disposeWhenClose.Remove(e.Pane))
            {
                e.Pane.Dispose();
            }
        }
    }
}
