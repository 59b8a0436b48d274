// Stand-in for BCGSoft's docking pane states: docked beside the other panes, floating in its own
// window, or docked along the bottom of the main window.
namespace BCGSoft.ControlBars
{
    public enum DockingPaneState { Docked, Floating, Bottom }
}
