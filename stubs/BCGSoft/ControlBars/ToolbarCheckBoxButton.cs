// Stand-in for BCGSoft's ToolbarCheckBoxButton: a toolbar button that toggles Checked on each
// click before raising ExecuteCommand.
namespace BCGSoft.ControlBars
{
    public class ToolbarCheckBoxButton : ToolbarButton
    {
        protected override void OnClick()
        {
            Checked = !Checked;
            base.OnClick();
        }
    }
}
