// Stand-in for BCGSoft's docking pane events: a pane was closed by the user or by code.
using System;

namespace BCGSoft.ControlBars
{
    public delegate void DockingPaneClosedEventHandler(object sender, DockingPaneClosedEventArgs e);

    public class DockingPaneClosedEventArgs : EventArgs
    {
        public DockingPaneClosedEventArgs(DockingPane pane)
        {
            Pane = pane;
        }

        public DockingPane Pane { get; private set; }
    }
}
