/*
 * A Windows Forms user control that edits a T_DAMP_MASS_CS record for mass- and
 * stiffness-proportional damping. Data2Dlg copies the record into checkboxes, radio buttons and
 * unit text boxes, then CtrlManager enables only the inputs that apply to the current choices, and
 * CalcAutoDampCoef refreshes the read-only computed coefficients. Dlg2Data writes the controls
 * back into the shared _data field and hands it to the caller. CalcAutoDampCoef calls Dlg2Data
 * first, so _data follows the screen after each type change or modal input edit. Captions come
 * from TM._LS at construction and again whenever TM notifies the page through ObserverLanguage
 * while its handle exists.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace TortaBex
{
    /// <summary>
    /// Summary description for DampingMassPage.
    /// </summary>
    public class DampingMassPage : UserControl,  ObserverLanguage
    {

        /// <summary>
        /// Record being edited, set by the constructor or Data2Dlg. Dlg2Data and CalcAutoDampCoef
        /// overwrite its fields from the controls.
        /// </summary>
        T_DAMP_MASS_CS        _data;
        /// <summary>
        /// These three fields are handed to DampingRatioForm and read back from it. They live only
        /// in this page and are never written into _data.
        /// </summary>
        double                _dFrequency = 1.0;
        double                _dPeriod    = 1;
        int                   _nFreqPeriod;
        /// <summary>
        /// True while Data2Dlg fills the text boxes, so that OnChangeDampCoeff ignores the
        /// TextChanged events this raises.
        /// </summary>
        bool                  _initData  = false;

        private IContainer    components = null;
        #region class members
        private GroupBox      grp;
        private GroupBox      grpCoeff;
        private UnitText      edtFreqMode2;
        private UnitText      edtFreqMode1;
        private Label         lblMode2;
        private Label         lblMode1;
        private Label         lblType;
        private RadioButton   rdoModal;
        private RadioButton   rdoDirect;
        private UnitText      edtDampStiff;
        private UnitText      edtDirectStiff;
        private CheckBox      chkStiffness;
        private UnitText      edtDampMass;
        private UnitText      edtDirectMass;
        private CheckBox      chkMass;
        private Label         lblRatio;
        private UnitText      edtRatioMode2;
        private UnitText      edtRatioMode1;
        private RadioButton   rdoPeriod;
        private RadioButton   rdoFreq;
        private UnitText      edtPeriodMode2;
        private UnitText      edtPeriodMode1;
        private Button        btnDampingRatio;
        #endregion

        #region class constructor

        public DampingMassPage()
        {
            InitializeComponent();
            ApplyLanguage();
        }

        public DampingMassPage(T_DAMP_MASS_CS data)
        {
            InitializeComponent();
            ApplyLanguage();

            _data = data;
        }
        #endregion

        private void ApplyLanguage()
        {
            grp.Text = TM._LS("IDS_FIXED_MASSSTIFF");
            btnDampingRatio.Text = TM._LS("IDS_DYNA_DAMPINGMASS_LOOKRATIO");

            grpCoeff.Text = TM._LS("IDS_DYNA_DAMPINGMASS_COEFF");
            lblRatio.Text = TM._LS("IDS_DYNA_DAMPINGRATIO");
            rdoPeriod.Text = TM._LS("IDS_DYNA_PERIOD3");
            rdoFreq.Text = TM._LS("IDS_DYNA_FREQ");

            lblMode2.Text = TM._LS("IDS_DYNA_DAMPINGMASS_MODE2");
            lblMode1.Text = TM._LS("IDS_DYNA_DAMPINGMASS_MODE1");

            lblType.Text = TM._LS("IDS_DYNA_DAMPINGMASS_TYPE");
            rdoModal.Text = TM._LS("IDS_DYNA_DAMPINGMASS_MODAL");
            rdoDirect.Text = TM._LS("IDS_DYNA_DAMPINGMASS_DIRECT");

            chkStiffness.Text = TM._LS("IDS_DYNA_DAMPINGMASS_STIFF");
            chkMass.Text = TM._LS("IDS_DYNA_DAMPINGMASS_MASS");
        }

        /// <summary>
        /// data to dialog
        /// </summary>
        /// <param name="data">param data</param> 
        public void Data2Dlg(T_DAMP_MASS_CS data)
        {
            _data = data;
            chkMass.Checked = _data.bMassProp;
            chkStiffness.Checked = _data.bStiffProp;
            rdoDirect.Checked = (_data.nCoefDefine == 0);
            rdoModal.Checked = (_data.nCoefDefine == 1);
            rdoFreq.Checked = (_data.nFreqPeriod == 0);
            rdoPeriod.Checked = (_data.nFreqPeriod == 1);

            // Without the flag, each SetValue below would trigger CalcAutoDampCoef, and Dlg2Data
            // would read a mix of new and stale boxes into _data.
            _initData = true;
            // The same stored dRm goes into both the direct box and the computed box, and the same
            // is done for dRk below.
            edtDirectMass.SetValue(_data.dRm);
            edtDampMass.SetValue(_data.dRm);

            edtDirectStiff.SetValue(_data.dRk);
            edtDampStiff.SetValue(_data.dRk);

            edtFreqMode1.SetValue(_data.dFreqOne);
            edtPeriodMode1.SetValue(_data.dPeriodOne);
            edtRatioMode1.SetValue(_data.dDampingOne);

            edtFreqMode2.SetValue(_data.dFreqTwo);
            edtPeriodMode2.SetValue(_data.dPeriodTwo);
            edtRatioMode2.SetValue(_data.dDampingTwo);
            _initData = false;
            // The order matters: enabled state first, then one recalculation that replaces the
            // computed boxes with a fresh result or "--".
            CtrlManager();
            CalcAutoDampCoef();
        }

        /// <summary>
        /// dialog to data
        /// </summary>
        /// <param name="data">param data</param>
        /// <returns>success or failure</returns>
        public bool Dlg2Data(ref T_DAMP_MASS_CS data)
        {
            // The controls are written into _data and then assigned to data. No input is
            // validated, and the method always returns true.
            _data.bMassProp = chkMass.Checked;
            _data.bStiffProp = chkStiffness.Checked;
            // This uses the same mapping as Data2Dlg: 0 means direct entry and 1 means computed
            // from modal damping. For nFreqPeriod, 0 means frequency and 1 means period.
            _data.nCoefDefine = (rdoDirect.Checked) ? 0 : 1;
            _data.nFreqPeriod = (rdoFreq.Checked) ? 0 : 1;

            // dRm and dRk come from the pair of boxes that matches the chosen type. In modal mode
            // that is the read-only computed pair.
            if (rdoDirect.Checked)
            {
                _data.dRm = edtDirectMass.GetValue();
                _data.dRk = edtDirectStiff.GetValue();
            }
            else
            {
                _data.dRm = edtDampMass.GetValue();
                _data.dRk = edtDampStiff.GetValue();
            }

            _data.dFreqOne = edtFreqMode1.GetValue();
            _data.dPeriodOne = edtPeriodMode1.GetValue();
            _data.dDampingOne = edtRatioMode1.GetValue();

            _data.dFreqTwo = edtFreqMode2.GetValue();
            _data.dPeriodTwo = edtPeriodMode2.GetValue();
            _data.dDampingTwo = edtRatioMode2.GetValue();
            data = _data;
            return true;
        }

        private void CtrlManager()
        {


            // With neither proportional term selected, the type radios, the frequency/period
            // radios and the whole modal group are disabled, and the method returns early.
            if (!chkMass.Checked && !chkStiffness.Checked)
            {
                rdoDirect.Enabled = rdoModal.Enabled = false;
                rdoFreq.Enabled = rdoPeriod.Enabled = false;
                grpCoeff.Enabled = false;
                return;
            }
            else
            {
                rdoDirect.Enabled = rdoModal.Enabled = true;
            }

            // A direct box is editable only in direct mode and only when its own term is checked.
            edtDirectMass.Enabled = rdoDirect.Checked && chkMass.Checked;
            edtDirectStiff.Enabled = rdoDirect.Checked && chkStiffness.Checked;
            grpCoeff.Enabled = rdoModal.Checked;

            if (rdoModal.Checked)
            {
                rdoFreq.Enabled = rdoPeriod.Enabled = rdoModal.Checked;
                edtFreqMode1.Enabled = rdoFreq.Enabled && rdoFreq.Checked;
                edtPeriodMode1.Enabled = rdoPeriod.Enabled && rdoPeriod.Checked;

                // Mode 2 inputs are needed only when both terms are on. For example, with mass
                // only, just the Mode 1 frequency (or period) and ratio stay editable.
                bool bAllChecked = chkMass.Checked && chkStiffness.Checked;
                edtFreqMode2.Enabled = edtFreqMode1.Enabled && bAllChecked;
                edtPeriodMode2.Enabled = edtPeriodMode1.Enabled && bAllChecked;

                edtRatioMode1.Enabled = rdoModal.Checked;
                edtRatioMode2.Enabled = edtRatioMode1.Enabled && bAllChecked;
            }
        }

        /// <summary>
        /// Calculate the damping coefficients from the modal damping input
        /// </summary>
        private void CalcAutoDampCoef()
        {

            // _data is synced from the screen first, so the adapter computes from what the user
            // currently sees.
            Dlg2Data(ref _data);
            
            bool bAutoCoefCalc = false;
            double dRm = 0;
            double dRk = 0;
            
            // The adapter is consulted only in modal mode. DBAdapter.GetDocPoint supplies the
            // document whose dynaAdapter fills dRm and dRk and reports success.
            if (_data.nCoefDefine == 1)
            {
                DBAdapter doc = DBAdapter.GetDocPoint();
                if (doc.dynaAdapter.CalcAutoDampCoef(_data, ref dRm, ref dRk))
                {
                    // A term that is switched off shows 0, whatever value the adapter returned for
                    // it.
                    if (chkMass.Checked)
                        edtDampMass.SetValue(dRm);
                    else
                        edtDampMass.SetValue(0.0);
                    if (chkStiffness.Checked)
                        edtDampStiff.SetValue(dRk);
                    else
                        edtDampStiff.SetValue(0.0);

                    bAutoCoefCalc = true;

                } 
            }
           
            // In direct mode, or when the calculation fails, both computed boxes show "--".
            if (!bAutoCoefCalc)
            {
                edtDampMass.Text = "--";
                edtDampStiff.Text = "--";
            }
          
        }


        #region override

        protected override void OnHandleCreated(EventArgs e)
        {
            // The page registers for language updates only while its window handle exists. It
            // detaches in OnHandleDestroyed, so TM no longer calls LangUpdate on a destroyed
            // control.
            TM.INSTANCE.LangAttach(this);
            base.OnHandleCreated(e);
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            TM.INSTANCE.LangDetach(this);
            base.OnHandleDestroyed(e);
        }

        #endregion

        private void OnLoadForm(object sender, EventArgs e)
        {
            // The computed coefficient boxes are output only.
            edtDampMass.ReadOnly = edtDampStiff.ReadOnly = true;
            CtrlManager();
        }
        /// <summary>
        /// This is wired to the Click event of both checkboxes and all four radio buttons. A type
        /// change alters which inputs apply, so the enabled state is updated before recomputing.
        /// </summary>
        private void OnChangeDampingType(object sender, EventArgs e)
        {
            CtrlManager();
            CalcAutoDampCoef();
        }

        /// <summary>
        /// This is wired to TextChanged on the six modal inputs (frequency, period and ratio for
        /// two modes), but not on the direct boxes.
        /// </summary>
        private void OnChangeDampCoeff(object sender, EventArgs e)
        {
            if (_initData) return;
            CalcAutoDampCoef();
        }

        /// <summary>
        /// The dialog receives the coefficients from the direct or the computed pair, depending on
        /// the chosen type.
        /// </summary>
        private void OnClickDampingRatio(object sender, EventArgs e)
        {
            DampingRatioForm dlg = new DampingRatioForm();
            dlg._isMass   = chkMass.Checked;
            dlg._isStiff  = chkStiffness.Checked;
            if (rdoDirect.Checked)
            {
                dlg._dRm = edtDirectMass.GetValue();
                dlg._dRk = edtDirectStiff.GetValue();
            }
            else if (rdoModal.Checked)
            {
                dlg._dRm = edtDampMass.GetValue();
                dlg._dRk = edtDampStiff.GetValue();
            }
            // The frequency/period settings are kept between openings only when the dialog closes
            // with OK.
            dlg._nFreqPeriod = _nFreqPeriod;
            dlg._dFrequency = _dFrequency;
            dlg._dPeriod    = _dPeriod;
            dlg.SetInitPos(MLib.MFormBaseInitPos._PARENT_CENTER, 0, 0, false);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                _nFreqPeriod = dlg._nFreqPeriod;
                _dFrequency = dlg._dFrequency;
                _dPeriod = dlg._dPeriod;
            }
        }

        /// <summary>
        /// TM calls this after LangAttach to re-read every caption.
        /// </summary>
        void ObserverLanguage.LangUpdate()
        {
            ApplyLanguage();
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// This builds and wires the controls. The Text captions set here are overwritten by
        /// ApplyLanguage, which each constructor calls right after this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grp = new System.Windows.Forms.GroupBox();
            this.btnDampingRatio = new System.Windows.Forms.Button();
            this.grpCoeff = new System.Windows.Forms.GroupBox();
            this.lblRatio = new System.Windows.Forms.Label();
            this.edtRatioMode2 = new GTS2D_adp.UnitText(this.components);
            this.edtRatioMode1 = new GTS2D_adp.UnitText(this.components);
            this.rdoPeriod = new System.Windows.Forms.RadioButton();
            this.rdoFreq = new System.Windows.Forms.RadioButton();
            this.edtPeriodMode2 = new GTS2D_adp.UnitText(this.components);
            this.edtPeriodMode1 = new GTS2D_adp.UnitText(this.components);
            this.edtFreqMode2 = new GTS2D_adp.UnitText(this.components);
            this.edtFreqMode1 = new GTS2D_adp.UnitText(this.components);
            this.lblMode2 = new System.Windows.Forms.Label();
            this.lblMode1 = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.rdoModal = new System.Windows.Forms.RadioButton();
            this.rdoDirect = new System.Windows.Forms.RadioButton();
            this.edtDampStiff = new GTS2D_adp.UnitText(this.components);
            this.edtDirectStiff = new GTS2D_adp.UnitText(this.components);
            this.chkStiffness = new System.Windows.Forms.CheckBox();
            this.edtDampMass = new GTS2D_adp.UnitText(this.components);
            this.edtDirectMass = new GTS2D_adp.UnitText(this.components);
            this.chkMass = new System.Windows.Forms.CheckBox();
            this.grp.SuspendLayout();
            this.grpCoeff.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp
            // 
            this.grp.Controls.Add(this.btnDampingRatio);
            this.grp.Controls.Add(this.grpCoeff);
            this.grp.Controls.Add(this.lblType);
            this.grp.Controls.Add(this.rdoModal);
            this.grp.Controls.Add(this.rdoDirect);
            this.grp.Controls.Add(this.edtDampStiff);
            this.grp.Controls.Add(this.edtDirectStiff);
            this.grp.Controls.Add(this.chkStiffness);
            this.grp.Controls.Add(this.edtDampMass);
            this.grp.Controls.Add(this.edtDirectMass);
            this.grp.Controls.Add(this.chkMass);
            this.grp.Location = new System.Drawing.Point(4, 4);
            this.grp.Name = "grp";
            this.grp.Size = new System.Drawing.Size(401, 257);
            this.grp.TabIndex = 0;
            this.grp.TabStop = false;
            this.grp.Text = "질량 및 강성일정법";
            // 
            // btnDampingRatio
            // 
            this.btnDampingRatio.Location = new System.Drawing.Point(8, 223);
            this.btnDampingRatio.Name = "btnDampingRatio";
            this.btnDampingRatio.Size = new System.Drawing.Size(383, 25);
            this.btnDampingRatio.TabIndex = 10;
            this.btnDampingRatio.Text = "감쇠비 보기 ...";
            this.btnDampingRatio.UseVisualStyleBackColor = true;
            this.btnDampingRatio.Click += new System.EventHandler(this.OnClickDampingRatio);
            // 
            // grpCoeff
            // 
            this.grpCoeff.Controls.Add(this.lblRatio);
            this.grpCoeff.Controls.Add(this.edtRatioMode2);
            this.grpCoeff.Controls.Add(this.edtRatioMode1);
            this.grpCoeff.Controls.Add(this.rdoPeriod);
            this.grpCoeff.Controls.Add(this.rdoFreq);
            this.grpCoeff.Controls.Add(this.edtPeriodMode2);
            this.grpCoeff.Controls.Add(this.edtPeriodMode1);
            this.grpCoeff.Controls.Add(this.edtFreqMode2);
            this.grpCoeff.Controls.Add(this.edtFreqMode1);
            this.grpCoeff.Controls.Add(this.lblMode2);
            this.grpCoeff.Controls.Add(this.lblMode1);
            this.grpCoeff.Location = new System.Drawing.Point(8, 97);
            this.grpCoeff.Name = "grpCoeff";
            this.grpCoeff.Size = new System.Drawing.Size(383, 117);
            this.grpCoeff.TabIndex = 9;
            this.grpCoeff.TabStop = false;
            this.grpCoeff.Text = "계수 계산";
            // 
            // lblRatio
            // 
            this.lblRatio.AutoSize = true;
            this.lblRatio.Location = new System.Drawing.Point(13, 88);
            this.lblRatio.Name = "lblRatio";
            this.lblRatio.Size = new System.Drawing.Size(41, 12);
            this.lblRatio.TabIndex = 8;
            this.lblRatio.Text = "감쇠비";
            // 
            // edtRatioMode2
            // 
            this.edtRatioMode2.Location = new System.Drawing.Point(274, 85);
            this.edtRatioMode2.Name = "edtRatioMode2";
            this.edtRatioMode2.Size = new System.Drawing.Size(98, 21);
            this.edtRatioMode2.TabIndex = 10;
            this.edtRatioMode2.Text = "0";
            this.edtRatioMode2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtRatioMode2.TransValue = false;
            this.edtRatioMode2.UnitType = 0;
            this.edtRatioMode2.UnitValue = 0D;
            this.edtRatioMode2.valueTypeDouble = true;
            this.edtRatioMode2.TextChanged += new System.EventHandler(this.OnChangeDampCoeff);
            // 
            // edtRatioMode1
            // 
            this.edtRatioMode1.Location = new System.Drawing.Point(173, 85);
            this.edtRatioMode1.Name = "edtRatioMode1";
            this.edtRatioMode1.Size = new System.Drawing.Size(98, 21);
            this.edtRatioMode1.TabIndex = 9;
            this.edtRatioMode1.Text = "0";
            this.edtRatioMode1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtRatioMode1.TransValue = false;
            this.edtRatioMode1.UnitType = 0;
            this.edtRatioMode1.UnitValue = 0D;
            this.edtRatioMode1.valueTypeDouble = true;
            this.edtRatioMode1.TextChanged += new System.EventHandler(this.OnChangeDampCoeff);
            // 
            // rdoPeriod
            // 
            this.rdoPeriod.AutoSize = true;
            this.rdoPeriod.Location = new System.Drawing.Point(15, 62);
            this.rdoPeriod.Name = "rdoPeriod";
            this.rdoPeriod.Size = new System.Drawing.Size(84, 16);
            this.rdoPeriod.TabIndex = 3;
            this.rdoPeriod.Text = "주기 [sec]";
            this.rdoPeriod.UseVisualStyleBackColor = true;
            this.rdoPeriod.Click += new System.EventHandler(this.OnChangeDampingType);
            // 
            // rdoFreq
            // 
            this.rdoFreq.AutoSize = true;
            this.rdoFreq.Checked = true;
            this.rdoFreq.Location = new System.Drawing.Point(15, 37);
            this.rdoFreq.Name = "rdoFreq";
            this.rdoFreq.Size = new System.Drawing.Size(90, 16);
            this.rdoFreq.TabIndex = 2;
            this.rdoFreq.TabStop = true;
            this.rdoFreq.Text = "주파수 [Hz]";
            this.rdoFreq.UseVisualStyleBackColor = true;
            this.rdoFreq.Click += new System.EventHandler(this.OnChangeDampingType);
            // 
            // edtPeriodMode2
            // 
            this.edtPeriodMode2.Location = new System.Drawing.Point(274, 60);
            this.edtPeriodMode2.Name = "edtPeriodMode2";
            this.edtPeriodMode2.Size = new System.Drawing.Size(98, 21);
            this.edtPeriodMode2.TabIndex = 7;
            this.edtPeriodMode2.Text = "0";
            this.edtPeriodMode2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtPeriodMode2.TransValue = false;
            this.edtPeriodMode2.UnitType = 0;
            this.edtPeriodMode2.UnitValue = 0D;
            this.edtPeriodMode2.valueTypeDouble = true;
            this.edtPeriodMode2.TextChanged += new System.EventHandler(this.OnChangeDampCoeff);
            // 
            // edtPeriodMode1
            // 
            this.edtPeriodMode1.Location = new System.Drawing.Point(173, 61);
            this.edtPeriodMode1.Name = "edtPeriodMode1";
            this.edtPeriodMode1.Size = new System.Drawing.Size(98, 21);
            this.edtPeriodMode1.TabIndex = 6;
            this.edtPeriodMode1.Text = "0";
            this.edtPeriodMode1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtPeriodMode1.TransValue = false;
            this.edtPeriodMode1.UnitType = 0;
            this.edtPeriodMode1.UnitValue = 0D;
            this.edtPeriodMode1.valueTypeDouble = true;
            this.edtPeriodMode1.TextChanged += new System.EventHandler(this.OnChangeDampCoeff);
            // 
            // edtFreqMode2
            // 
            this.edtFreqMode2.Location = new System.Drawing.Point(274, 36);
            this.edtFreqMode2.Name = "edtFreqMode2";
            this.edtFreqMode2.Size = new System.Drawing.Size(98, 21);
            this.edtFreqMode2.TabIndex = 5;
            this.edtFreqMode2.Text = "0";
            this.edtFreqMode2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtFreqMode2.TransValue = false;
            this.edtFreqMode2.UnitType = 0;
            this.edtFreqMode2.UnitValue = 0D;
            this.edtFreqMode2.valueTypeDouble = true;
            this.edtFreqMode2.TextChanged += new System.EventHandler(this.OnChangeDampCoeff);
            // 
            // edtFreqMode1
            // 
            this.edtFreqMode1.Location = new System.Drawing.Point(173, 36);
            this.edtFreqMode1.Name = "edtFreqMode1";
            this.edtFreqMode1.Size = new System.Drawing.Size(98, 21);
            this.edtFreqMode1.TabIndex = 4;
            this.edtFreqMode1.Text = "0";
            this.edtFreqMode1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtFreqMode1.TransValue = false;
            this.edtFreqMode1.UnitType = 0;
            this.edtFreqMode1.UnitValue = 0D;
            this.edtFreqMode1.valueTypeDouble = true;
            this.edtFreqMode1.TextChanged += new System.EventHandler(this.OnChangeDampCoeff);
            // 
            // lblMode2
            // 
            this.lblMode2.Location = new System.Drawing.Point(282, 15);
            this.lblMode2.Name = "lblMode2";
            this.lblMode2.Size = new System.Drawing.Size(82, 21);
            this.lblMode2.TabIndex = 1;
            this.lblMode2.Text = "모드 2";
            this.lblMode2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMode1
            // 
            this.lblMode1.Location = new System.Drawing.Point(181, 15);
            this.lblMode1.Name = "lblMode1";
            this.lblMode1.Size = new System.Drawing.Size(82, 21);
            this.lblMode1.TabIndex = 0;
            this.lblMode1.Text = "모드 1";
            this.lblMode1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(6, 24);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(53, 12);
            this.lblType.TabIndex = 0;
            this.lblType.Text = "댐핑종류";
            // 
            // rdoModal
            // 
            this.rdoModal.AutoSize = true;
            this.rdoModal.Location = new System.Drawing.Point(11, 69);
            this.rdoModal.Name = "rdoModal";
            this.rdoModal.Size = new System.Drawing.Size(123, 16);
            this.rdoModal.TabIndex = 6;
            this.rdoModal.Text = "모달댐핑에서 계산";
            this.rdoModal.UseVisualStyleBackColor = true;
            this.rdoModal.Click += new System.EventHandler(this.OnChangeDampingType);
            // 
            // rdoDirect
            // 
            this.rdoDirect.AutoSize = true;
            this.rdoDirect.Checked = true;
            this.rdoDirect.Location = new System.Drawing.Point(11, 44);
            this.rdoDirect.Name = "rdoDirect";
            this.rdoDirect.Size = new System.Drawing.Size(71, 16);
            this.rdoDirect.TabIndex = 3;
            this.rdoDirect.TabStop = true;
            this.rdoDirect.Text = "직접입력";
            this.rdoDirect.UseVisualStyleBackColor = true;
            this.rdoDirect.Click += new System.EventHandler(this.OnChangeDampingType);
            // 
            // edtDampStiff
            // 
            this.edtDampStiff.Location = new System.Drawing.Point(282, 67);
            this.edtDampStiff.Name = "edtDampStiff";
            this.edtDampStiff.ReadOnly = true;
            this.edtDampStiff.Size = new System.Drawing.Size(98, 21);
            this.edtDampStiff.TabIndex = 8;
            this.edtDampStiff.Text = "--";
            this.edtDampStiff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtDampStiff.TransValue = false;
            this.edtDampStiff.UnitType = 0;
            this.edtDampStiff.UnitValue = 0D;
            this.edtDampStiff.valueTypeDouble = true;
            // 
            // edtDirectStiff
            // 
            this.edtDirectStiff.Location = new System.Drawing.Point(282, 42);
            this.edtDirectStiff.Name = "edtDirectStiff";
            this.edtDirectStiff.Size = new System.Drawing.Size(98, 21);
            this.edtDirectStiff.TabIndex = 5;
            this.edtDirectStiff.Text = "0";
            this.edtDirectStiff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtDirectStiff.TransValue = false;
            this.edtDirectStiff.UnitType = 0;
            this.edtDirectStiff.UnitValue = 0D;
            this.edtDirectStiff.valueTypeDouble = true;
            // 
            // chkStiffness
            // 
            this.chkStiffness.AutoSize = true;
            this.chkStiffness.Checked = true;
            this.chkStiffness.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkStiffness.Location = new System.Drawing.Point(282, 21);
            this.chkStiffness.Name = "chkStiffness";
            this.chkStiffness.Size = new System.Drawing.Size(72, 16);
            this.chkStiffness.TabIndex = 2;
            this.chkStiffness.Text = "강성일정";
            this.chkStiffness.UseVisualStyleBackColor = true;
            this.chkStiffness.Click += new System.EventHandler(this.OnChangeDampingType);
            // 
            // edtDampMass
            // 
            this.edtDampMass.Location = new System.Drawing.Point(181, 67);
            this.edtDampMass.Name = "edtDampMass";
            this.edtDampMass.ReadOnly = true;
            this.edtDampMass.Size = new System.Drawing.Size(98, 21);
            this.edtDampMass.TabIndex = 7;
            this.edtDampMass.Text = "--";
            this.edtDampMass.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtDampMass.TransValue = false;
            this.edtDampMass.UnitType = 0;
            this.edtDampMass.UnitValue = 0D;
            this.edtDampMass.valueTypeDouble = true;
            // 
            // edtDirectMass
            // 
            this.edtDirectMass.Location = new System.Drawing.Point(181, 42);
            this.edtDirectMass.Name = "edtDirectMass";
            this.edtDirectMass.Size = new System.Drawing.Size(98, 21);
            this.edtDirectMass.TabIndex = 4;
            this.edtDirectMass.Text = "0";
            this.edtDirectMass.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtDirectMass.TransValue = false;
            this.edtDirectMass.UnitType = 0;
            this.edtDirectMass.UnitValue = 0D;
            this.edtDirectMass.valueTypeDouble = true;
            // 
            // chkMass
            // 
            this.chkMass.AutoSize = true;
            this.chkMass.Checked = true;
            this.chkMass.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMass.Location = new System.Drawing.Point(181, 21);
            this.chkMass.Name = "chkMass";
            this.chkMass.Size = new System.Drawing.Size(72, 16);
            this.chkMass.TabIndex = 1;
            this.chkMass.Text = "질량일정";
            this.chkMass.UseVisualStyleBackColor = true;
            this.chkMass.Click += new System.EventHandler(this.OnChangeDampingType);
            // 
            // DampingMassPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grp);
            this.Name = "DampingMassPage";
            this.Size = new System.Drawing.Size(408, 264);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grp.ResumeLayout(false);
            this.grp.PerformLayout();
            this.grpCoeff.ResumeLayout(false);
            this.grpCoeff.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
