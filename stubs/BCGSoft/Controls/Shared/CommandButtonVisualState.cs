// Stand-in for BCGSoft's command button state enum.
namespace BCGSoft.Controls.Shared
{
    public enum CommandButtonVisualState { Normal }
}
