using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;
using MLib;

namespace GTS2D_dgn
{
    /// <summary>
    /// Reference of the allowable residual settlement (the settlement left after a facility is finished,
    /// DesignConsolidationPage's limit): usual limits by facility, shown in the current length unit.
    /// </summary>
    public class PermissionultimateSettlement : MFormBase
    {
        /// <summary>Facility and its usual allowable residual settlement (m).</summary>
        private static readonly (string text, string key, double settle)[] Criteria =
        {
            ("Road, after paving", "IDS_DGN_RESSETTLE_ROAD", 0.10),
            ("Railway, concrete slab track", "IDS_DGN_RESSETTLE_RAIL_SLAB", 0.03),
        };

        private readonly ListView lstCriteria = new ListView();
        private readonly Button btnClose = new Button();

        public PermissionultimateSettlement()
        {
            this.Name = "PermissionultimateSettlement";
            this.Text = TM._LS("Allowable Residual Settlement", "IDS_DGN_RESSETTLE");
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.NDlgType = MFormBaseType.Modal;
            this.ClientSize = new Size(352, 150);

            lstCriteria.SetBounds(8, 8, 336, 104);
            lstCriteria.View = View.Details;
            lstCriteria.FullRowSelect = true;
            lstCriteria.Columns.Add(TM._LS("Facility", "IDS_DGN_RESSETTLE_FACILITY"), 220);
            lstCriteria.Columns.Add(TM._LS("Allowable", "IDS_DGN_RESSETTLE_ALLOW"), 100);
            btnClose.SetBounds(269, 120, 75, 23);
            btnClose.Text = TM._LS("IDS_CLOSE");
            btnClose.DialogResult = DialogResult.OK;
            this.CancelButton = btnClose;
            this.Controls.AddRange(new Control[] { lstCriteria, btnClose });

            FillCriteria();
        }

        /// <summary>One row per facility, the limit converted from m to the document's length unit.</summary>
        private void FillCriteria()
        {
            DBAdapter pApp = DBAdapter.GetDocPoint();
            lstCriteria.Items.Clear();
            foreach (var c in Criteria)
            {
                double dValue = pApp.isConnectDB() ? pApp.mainAdapter.ConvertUnitLengthOut(c.settle) : c.settle;
                string strUnit = pApp.isConnectDB() ? cAdapter.GetCurLengthString() : "m";
                lstCriteria.Items.Add(new ListViewItem(new[] { TM._LS(c.text, c.key), string.Format(CultureInfo.CurrentCulture, "{0:0.###} {1}", dValue, strUnit) }));
            }
        }
    }
}
