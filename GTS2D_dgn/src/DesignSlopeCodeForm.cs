using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using GTS2D_adp;
using MLib;

namespace GTS2D_dgn
{
    /// <summary>
    /// Code table of the minimum safety factor of a slope: kind 0 fill slope, 1 cut slope in the dry
    /// season, 2 cut slope in the wet season. The row picked (and its factor) is what GetCodeData gives
    /// after OK; the row given to the constructor is selected at first.
    /// </summary>
    public class DesignSlopeCodeForm : MFormBase
    {
        private static readonly (string text, string key, double rate)[][] Tables =
        {
            new[]
            {
                ("Long term (after construction)", "IDS_DGN_SLOPE_CODE_LONGTERM", 1.3),
                ("Short term (during construction)", "IDS_DGN_SLOPE_CODE_SHORTTERM", 1.1),
            },
            new[]
            {
                ("No groundwater, or groundwater deep below the slope", "IDS_DGN_SLOPE_CODE_DRY", 1.5),
            },
            new[]
            {
                ("Groundwater level at the ground surface", "IDS_DGN_SLOPE_CODE_WET_GWL", 1.1),
                ("Rainfall infiltration analysis", "IDS_DGN_SLOPE_CODE_WET_RAIN", 1.2),
            },
        };

        private readonly ListView lstCode = new ListView();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();
        private readonly (string text, string key, double rate)[] _rows;

        public DesignSlopeCodeForm(int nKind, int nSel)
        {
            _rows = CodeTable(nKind);

            this.Name = "DesignSlopeCodeForm";
            this.Text = TM._LS("Safety Factor of Slope", "IDS_DGN_SLOPE_SAFETY_FACTOR");
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.NDlgType = MFormBaseType.Modal;
            this.ClientSize = new Size(392, 176);
            this.SetInitPos(MFormBaseInitPos._PARENT_CENTER);

            lstCode.SetBounds(8, 8, 376, 130);
            lstCode.View = View.Details;
            lstCode.FullRowSelect = true;
            lstCode.HideSelection = false;
            lstCode.MultiSelect = false;
            lstCode.Columns.Add(TM._LS("Condition", "IDS_DGN_SLOPE_CODE_CONDITION"), 300);
            lstCode.Columns.Add("Fs", 60);
            foreach (var row in _rows)
            {
                lstCode.Items.Add(new ListViewItem(new[] { TM._LS(row.text, row.key), row.rate.ToString("0.0#", CultureInfo.CurrentCulture) }));
            }
            if (lstCode.Items.Count > 0)
            {
                lstCode.Items[Math.Max(0, Math.Min(nSel, lstCode.Items.Count - 1))].Selected = true;
            }
            lstCode.DoubleClick += (s, e) => { if (lstCode.SelectedIndices.Count > 0) { DialogResult = DialogResult.OK; } };

            btnOK.SetBounds(228, 146, 75, 23);
            btnCancel.SetBounds(309, 146, 75, 23);
            btnOK.Text = TM._LS("IDS_OK");
            btnCancel.Text = TM._LS("IDS_CANCEL");
            btnOK.DialogResult = DialogResult.OK;
            btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.Controls.AddRange(new Control[] { lstCode, btnOK, btnCancel });
        }

        /// <summary>Rows of the code table of <paramref name="nKind"/> (criterion text and its string key, minimum safety factor); empty for an unknown kind.</summary>
        protected virtual (string text, string key, double rate)[] CodeTable(int nKind)
        {
            return nKind >= 0 && nKind < Tables.Length ? Tables[nKind] : new (string, string, double)[0];
        }

        /// <summary>The row picked and its safety factor; row 0 (or -1 and 0 for an empty table) when none is picked.</summary>
        public void GetCodeData(out int nIndex, out double dRate)
        {
            nIndex = lstCode.SelectedIndices.Count > 0 ? lstCode.SelectedIndices[0] : (_rows.Length > 0 ? 0 : -1);
            dRate = nIndex >= 0 ? _rows[nIndex].rate : 0;
        }
    }
}
