// Stand-in for BCGSoft's TabbedPanel: the page of a TabControlEx that one tab shows.
using System.Windows.Forms;

namespace BCGSoft.Controls.TabStrip
{
    public class TabbedPanel : Panel
    {
    }
}
