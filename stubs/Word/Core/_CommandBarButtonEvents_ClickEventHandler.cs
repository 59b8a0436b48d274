// Stand-in for Microsoft Office (Word's host program, not rebuilt): the handler type of a button click.
namespace Microsoft.Office.Core
{
    public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);
}
