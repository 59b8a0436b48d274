using System.Windows.Forms;
using gdbAdapter;

namespace GTS2D_dgn
{
    /// <summary>
    /// Check page of a lining member (DesignTunnelMemberPage shows it instead of the check item page):
    /// the lining is checked through its rebar, edited in a DesignBeamRebarPage.
    /// </summary>
    public class DesignTunnelCheckLiningPage : UserControl
    {
        private readonly DesignBeamRebarPage _rebarPage = new DesignBeamRebarPage();

        public DesignTunnelCheckLiningPage()
        {
            _rebarPage.Dock = DockStyle.Fill;
            this.Controls.Add(_rebarPage);
        }

        /// <summary>Shows the rebar of the member.</summary>
        public void SetRebarData(T_DTNL_CS DtnlD)
        {
            _rebarPage.SetRebarData(DtnlD);
        }

        /// <summary>Writes the rebar shown into the member.</summary>
        public void GetRebarData(ref T_DTNL_CS DtnlD)
        {
            _rebarPage.SaveRebarData(ref DtnlD);
        }
    }
}
