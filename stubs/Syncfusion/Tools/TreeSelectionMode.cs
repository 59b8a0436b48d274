// Stand-in for Syncfusion's tree view: how many nodes a TreeViewAdv lets the user select.
namespace Syncfusion.Windows.Forms.Tools
{
    public enum TreeSelectionMode
    {
        Single,
        MultiSelectSameLevel,
        MultiSelectAll
    }
}
