// Stand-in for BCGSoft's PanelEx: a plain container panel.
using System.Windows.Forms;

namespace BCGSoft.Controls.Shared
{
    public class PanelEx : Panel
    {
    }
}
