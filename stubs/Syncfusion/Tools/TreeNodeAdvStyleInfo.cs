// Stand-in for Syncfusion's tree view: style settings a node hands down to its children. The
// stand-in draws no option buttons, so the setting is only kept.
namespace Syncfusion.Windows.Forms.Tools
{
    public class TreeNodeAdvStyleInfo
    {
        public bool EnsureDefaultOptionedChild { get; set; }
    }
}
