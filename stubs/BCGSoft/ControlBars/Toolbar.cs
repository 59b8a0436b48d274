// Stand-in for BCGSoft's Toolbar: a command bar shown above a table or docked in a pane.
namespace BCGSoft.ControlBars
{
    public class Toolbar : CommandBar
    {
    }
}
