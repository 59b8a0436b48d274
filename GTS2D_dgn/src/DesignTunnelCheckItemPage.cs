/*
 * A group of five check boxes picks which results a tunnel design check reviews: vertical and
 * horizontal displacement, bending and shear stress, and axial force. SetType decides which boxes
 * are visible for a check category, and SetData ticks them. GetData reports a box as checked only
 * while it is visible, so hidden items come back false.
 */
using System.Drawing;
using System.Windows.Forms;

using GTS2D_adp;

namespace GTS2D_dgn
{
    public partial class DesignTunnelCheckItemPage : System.Windows.Forms.UserControl, ObserverLanguage
    {
        private System.Drawing.Point _chkForce_Axial_Location;

        public DesignTunnelCheckItemPage()
        {
            InitializeComponent();
            ApplyLanguage();
            // The designer position is captured once, right after InitializeComponent and before
            // SetType can move the box, because SetType needs it to put the box back.
            this._chkForce_Axial_Location = chkForce_Axial.Location;

        }
        #region 언어설정
        /// <summary>
        /// This is an explicit interface implementation, so it can be called only through an
        /// ObserverLanguage reference.
        /// </summary>
        void GTS2D_adp.ObserverLanguage.LangUpdate()
        {
            this.ApplyLanguage();
        }
        private void ApplyLanguage()
        {
            // Layout is suspended while the auto-sized check boxes take their new captions. It is
            // then resumed for the group box first and for the page last.
            groupBox1.SuspendLayout();
            this.SuspendLayout();
            groupBox1.Text = GTS2D_adp.TM._LS("IDS_SWX_COMM_CHECK_ITEM");
            chkForce_Axial.Text = GTS2D_adp.TM._LS("IDS_DGN_TUNNEL_AXIAL_FORCE");
            chkStress_Shear.Text = GTS2D_adp.TM._LS("IDS_DGN_TUNNEL_TIP_STRESS");
            chkStress_Bending.Text = GTS2D_adp.TM._LS("IDS_DGN_TUNNEL_BENDING_STRESS");
            chkDisp_Horizontal.Text = GTS2D_adp.TM._LS("IDS_SWX_COMM_HORIZONTAL");
            chkDisp_Vertical.Text = GTS2D_adp.TM._LS("IDS_SWX_COMM_VERTICAL_DISPL");
            
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
        #region DLG<->DATA
        public void SetData(bool Disp_Vertical, bool Disp_Horizontal, bool bStress_Bending, bool bStress_Shear, bool bForce_Axial)
        {
            chkDisp_Vertical.Checked = Disp_Vertical;
            chkDisp_Horizontal.Checked = Disp_Horizontal;

            chkStress_Bending.Checked = bStress_Bending;
            chkStress_Shear.Checked = bStress_Shear;
            chkForce_Axial.Checked = bForce_Axial;
        }
        public void GetData(ref bool Disp_Vertical, ref bool Disp_Horizontal, ref bool bStress_Bending, ref bool bStress_Shear, ref bool bForce_Axial)
        {
            // Visible is false when the box or any of its parents is hidden, so reading the values
            // while the page itself is not shown yields false for every item.
            Disp_Vertical = chkDisp_Vertical.Visible ? chkDisp_Vertical.Checked : false ;
            Disp_Horizontal = chkDisp_Horizontal.Visible ? chkDisp_Horizontal.Checked : false ;
            bStress_Bending = chkStress_Bending.Visible ? chkStress_Bending.Checked : false;
            bStress_Shear = chkStress_Shear.Visible ? chkStress_Shear.Checked : false;
            bForce_Axial = chkForce_Axial.Visible ? chkForce_Axial.Checked : false;
        }
        /// <summary>
        /// Only visibility and the axial box's position change here. Checked states are kept, so a
        /// box hidden and later shown again still has its old tick.
        /// </summary>
        public void SetType(uint nType)
        {
            // DISPLACEMENT, DISPLACEMENT_STRESS and GROUNDSETTLEMENT all show only the two
            // displacement boxes. A value not listed here leaves visibility as it was.
            switch (nType)
            {
                case (uint)EN_DGN_CHECK_ITEM.DISPLACEMENT:
                    chkDisp_Vertical.Show();
                    chkDisp_Horizontal.Show();

                    chkStress_Bending.Hide();
                    chkStress_Shear.Hide();
                    chkForce_Axial.Hide();
                    break;
                case (uint)EN_DGN_CHECK_ITEM.STRESS:
                    chkDisp_Vertical.Hide();
                    chkDisp_Horizontal.Hide();

                    chkStress_Bending.Show();
                    chkStress_Shear.Show();
                    chkForce_Axial.Hide();
                    break; 
                case (uint)EN_DGN_CHECK_ITEM.DISPLACEMENT_STRESS:
                    
                    chkDisp_Vertical.Show();
                    chkDisp_Horizontal.Show();

                    chkStress_Bending.Hide();
                    chkStress_Shear.Hide();
                    chkForce_Axial.Hide();
                   
                    break;
                case (uint)EN_DGN_CHECK_ITEM.GROUNDSETTLEMENT:
                    
                    chkDisp_Vertical.Show();
                    chkDisp_Horizontal.Show();

                    chkStress_Bending.Hide();
                    chkStress_Shear.Hide();
                    chkForce_Axial.Hide();
                    
                    
                    
                    break;
                case (uint)EN_DGN_CHECK_ITEM.AXIAL_FORCE:
                    chkDisp_Vertical.Hide();
                    chkDisp_Horizontal.Hide();

                    chkStress_Bending.Hide();
                    chkStress_Shear.Hide();
                    chkForce_Axial.Show();
                    break; 
            }
            // With AXIAL_FORCE the axial box moves from its own row at (6, 64) to the vertical
            // box's spot at (6, 20), so no empty rows sit above it. Any other value, even one not
            // listed, restores the saved spot.
            if (nType == (uint)EN_DGN_CHECK_ITEM.AXIAL_FORCE)
            {
                chkForce_Axial.Location = chkDisp_Vertical.Location;
            }
            else
            {
                chkForce_Axial.Location = this._chkForce_Axial_Location;
            }
        }
        #endregion
    }
}
