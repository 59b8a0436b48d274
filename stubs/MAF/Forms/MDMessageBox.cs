// Stand-in for the maker's message box (MAF.UI.Forms.MessageBox.MDMessageBox). Callers only
// name it in a using alias; no member is called.
namespace MAF.UI.Forms.MessageBox
{
    public static class MDMessageBox
    {
    }
}
