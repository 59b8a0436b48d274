// Stand-in for Syncfusion's Windows Forms library: a borderless top-level window used as an
// overlay (drag lines), shown on top without taking the focus.
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
    public class TopLevelWindow : Form
    {
        public TopLevelWindow()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
        }

        protected override bool ShowWithoutActivation { get { return true; } }

        public void ShowWindowTopMost()
        {
            TopMost = true;
            if (!Visible)
                Show();
        }
    }
}
