// Stand-in for Microsoft Office (Word's host program, not rebuilt): a button on a command bar.
namespace Microsoft.Office.Core
{
    public class CommandBarButton : CommandBarControl
    {
        /// <summary>Raised when the user clicks the button in Word.</summary>
        public event _CommandBarButtonEvents_ClickEventHandler Click;
    }
}
