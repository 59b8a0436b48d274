/*
 * Edits the slope safety-factor options and stores them through the document's DB adapter. The
 * constructor loads the stored record into the controls with Data2Dlg, and OnOK reads the controls
 * back with Dlg2Data before saving with AddSopt. The two radio buttons pick embankment or cut, and
 * SetSlopeTypeCtrl enables only the matching row of inputs. Each "..." button opens
 * DesignSlopeCodeForm, which returns an integer code, kept in a field, and a rate, shown in the
 * text box. Labels are refreshed whenever the language observer calls LangUpdate.
 */
using System;
using System.Windows.Forms;

using GTS2D_adp;
using gdbAdapter;

namespace GTS2D_dgn
{
    public partial class DesignSlopeOptionPage : UserControl, ObserverLanguage
    {
        DBAdapter _DB = DBAdapter.GetDocPoint();
        T_SOPT_CS _SoptD = new T_SOPT_CS();

        /// <summary>
        /// Codes picked in DesignSlopeCodeForm. They are never shown, so they pass from Data2Dlg
        /// through the button handlers to Dlg2Data only in these fields.
        /// </summary>
        int _nEmbankSlopeSF;
        int _nCutSlopeSF_Dry;
        int _nCutSlopeSF_Wet;

        public DesignSlopeOptionPage()
        {
            InitializeComponent();

            ApplyLanguage();

            // Unit types are set before Data2Dlg writes values into the boxes.
            InitCtrls();
            Data2Dlg();
        }
        void ObserverLanguage.LangUpdate()
        {
            ApplyLanguage();
        }

        /// <summary>
        /// Layout is suspended so the six text changes cause a single relayout.
        /// </summary>
        private void ApplyLanguage()
        {
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();

            this.rdoEmbank.Text = TM._LS("IDS_DGN_SLOPE_PILE_SLOPE");
            this.rdoCut.Text = TM._LS("IDS_DGN_SLOPE_REDUCE_SLOPE");
            this.lblEmbank.Text = TM._LS("IDS_DGN_SLOPE_PILE_SLOPE");
            this.lblCut_Dry.Text = TM._LS("IDS_DGN_SLOPE_REDUCE_SLOPE_DRY");
            this.lblCut_Wet.Text = TM._LS("IDS_DGN_SLOPE_REDUCE_SLOPE_WET");
            this.groupBox1.Text = TM._LS("IDS_DGN_SLOPE_SAFETY_FACTOR");

            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        public bool OnOK()
        {
            if (Dlg2Data() == false)
                return false;

            // Returns whatever AddSopt reports, so a failed save keeps the page open to the
            // caller.
            return(_DB.dgnAdapter.AddSopt(_SoptD));
        }

        public bool Dlg2Data()
        {
            // If neither radio is checked, nType keeps the value loaded in Data2Dlg.
            if      (this.rdoEmbank.Checked) _SoptD.nType = 0;
            else if (this.rdoCut.Checked) _SoptD.nType = 1;

            _SoptD.nSafeRateType = 0;

            _SoptD.dEmbankSlopeSF  = this.txtEmbank.GetValue();
            _SoptD.dCutSlopeSF_Dry = this.txtCut_Dry.GetValue();
            _SoptD.dCutSlopeSF_Wet = this.txtCut_Wet.GetValue();

            _SoptD.nEmbankSlopeSF  = this._nEmbankSlopeSF;
            _SoptD.nCutSlopeSF_Dry = this._nCutSlopeSF_Dry;
            _SoptD.nCutSlopeSF_Wet = this._nCutSlopeSF_Wet;

            return true;
        }
        public void Data2Dlg()
        {
            // When no record is stored, Initialize supplies the defaults shown.
            if (_DB.dgnAdapter.GetSopt(ref _SoptD) == false)
                _SoptD.Initialize();

            // An nType other than 0 or 1 leaves both radios unchecked.
            if      (_SoptD.nType == 0) this.rdoEmbank.Checked = true;
            else if (_SoptD.nType == 1) this.rdoCut.Checked = true;

            this.txtEmbank.SetValue(_SoptD.dEmbankSlopeSF);
            this.txtCut_Dry.SetValue(_SoptD.dCutSlopeSF_Dry);
            this.txtCut_Wet.SetValue(_SoptD.dCutSlopeSF_Wet);

            this._nEmbankSlopeSF  = _SoptD.nEmbankSlopeSF;
            this._nCutSlopeSF_Dry = _SoptD.nCutSlopeSF_Dry;
            this._nCutSlopeSF_Wet = _SoptD.nCutSlopeSF_Wet;

            SetSlopeTypeCtrl();
        }

        public void InitCtrls()
        {
            EN_NATION_CODE code = DBAdapter.GetNationCode();
            // The code table buttons are shown only under _KR.
            if (code != EN_NATION_CODE._KR)
            {
                this.btnCut_Dry.Hide();
                this.btnCut_Wet.Hide();
                this.btnEmbank.Hide();
            }

            this.txtEmbank.SetUnitType(D_UNITSYS._NONE);
            this.txtCut_Dry.SetUnitType(D_UNITSYS._NONE);
            this.txtCut_Wet.SetUnitType(D_UNITSYS._NONE);
        }

        #region Control Event
        void SetSlopeTypeCtrl()
        {
            int nType;
            // Only rdoEmbank is read, so with neither radio checked the cut rows are enabled
            // (nType 1).
            if (this.rdoEmbank.Checked) nType = 0;
            else nType = 1;

            this.lblEmbank.Enabled = (nType == 0);
            this.txtEmbank.Enabled = (nType == 0);
            this.btnEmbank.Enabled = (nType == 0);

            this.lblCut_Dry.Enabled = (nType == 1);
            this.txtCut_Dry.Enabled = (nType == 1);
            this.btnCut_Dry.Enabled = (nType == 1);

            this.lblCut_Wet.Enabled = (nType == 1);
            this.txtCut_Wet.Enabled = (nType == 1);
            this.btnCut_Wet.Enabled = (nType == 1);
        }
        
        private void btnEmbank_Click(object sender, EventArgs e)
        {
            // The first argument picks the table (0 embankment, 1 dry cut, 2 wet cut), and the
            // current code is passed as the preselection. On Cancel both the code and the text box
            // stay unchanged.
            DesignSlopeCodeForm dlg = new DesignSlopeCodeForm(0, _nEmbankSlopeSF);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                double dRate;
                dlg.GetCodeData(out _nEmbankSlopeSF, out dRate);
                this.txtEmbank.SetValue(dRate);
            }
        }

        private void btnCut_Dry_Click(object sender, EventArgs e)
        {
            DesignSlopeCodeForm dlg = new DesignSlopeCodeForm(1, _nCutSlopeSF_Dry);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                double dRate;
                dlg.GetCodeData(out _nCutSlopeSF_Dry, out dRate);
                this.txtCut_Dry.SetValue(dRate);
            }
        }

        private void btnCut_Wet_Click(object sender, EventArgs e)
        {
            DesignSlopeCodeForm dlg = new DesignSlopeCodeForm(2, _nCutSlopeSF_Wet);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                double dRate;
                dlg.GetCodeData(out _nCutSlopeSF_Wet, out dRate);
                this.txtCut_Wet.SetValue(dRate);
            }
        }

        /// <summary>
        /// Both radios share this handler, so a switch runs it twice, once per radio; it only reads
        /// the current state, so the result is the same.
        /// </summary>
        private void rdoSlopeType_CheckedChanged(object sender, EventArgs e)
        {
            SetSlopeTypeCtrl();
        }
        #endregion Control Event
    }
}
