/*
 * Edits and stores the slope safety factor options of a design record, offering two ways to set
 * them: an older mode with fill and dry/wet cut factors, and a newer mode with dry, wet,
 * earthquake and short-term factors for three slope types. The constructor builds the controls,
 * sets their captions, fills the combo box and then copies the record from the database adapter
 * into the controls. OnOK reverses that copy and saves the record. Radio-button handlers enable
 * only the controls of the chosen mode and slope type, and in the newer mode refill the four
 * factors from a default table.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using gdbAdapter;
using GTS2D_adp;

namespace GTS2D_dgn
{
    /// <summary>
    /// A page control that also gets ObserverLanguage.LangUpdate calls, so its captions can be
    /// refreshed after the language changes.
    /// </summary>
    public class DesignSlopeOptionPage_KR : UserControl, ObserverLanguage
    {
        private IContainer components;
        private RadioButton rdoEmbank;
        private RadioButton rdoCut;
        private Label lblEmbank;
        private Label lblCut_Dry;
        private Label lblCut_Wet;
        private UnitText txtEmbank;
        private UnitText txtCut_Dry;
        private UnitText txtCut_Wet;
        private Button btnEmbank;
        private Button btnCut_Dry;
        private Button btnCut_Wet;
        private GroupBox grpSafeRate;
        private GroupBox grpNewSafeRate;
        private UnitText txtNewShort;
        private Label lblNewShort;
        private RadioButton rdoNewSafeRate;
        private RadioButton rdoNewEmbank;
        private Button btnNewWet;
        private RadioButton rdoNewSoftGround;
        private Label lblNewDry;
        private UnitText txtNewEarthQ;
        private Label lblNewWet;
        private UnitText txtNewWet;
        private Label lblNewEarthQ;
        private UnitText txtNewDry;
        private RadioButton rdoNewCut;
        

        /// <summary>
        /// Adapter used to load the record in Data2Dlg and save it in OnOK.
        /// </summary>
        DBAdapter _DB = DBAdapter.GetDocPoint();
        /// <summary>
        /// Record shared by Data2Dlg and Dlg2Data; the record's fields for the mode that isn't
        /// checked keep the values last loaded.
        /// </summary>
        T_SOPT_CS _SoptD = new T_SOPT_CS();
        /// <summary>
        /// Default factors for the newer mode: rows are dry, wet, earthquake and short-term;
        /// columns are picked in SetNewSlopeTypeCtrl as 0 fill, 1 soft ground, 2 cut. For example,
        /// soft ground gives 1.3, 1.2, 1.1, 1.1.
        /// </summary>
        double[,] _arr = new double[,] {{1.5, 1.3, 1.5},
         {1.3, 1.2, 1.3},
         {1.1, 1.1, 1.1},
         {1.1, 1.1, 1.1}};
        private ComboBox cmbNewSafeRate;
        private RadioButton rdoSafeRate;

        /// <summary>
        /// False while Data2Dlg is loading, so the radio events it fires do not overwrite the
        /// loaded factors with the table defaults.
        /// </summary>
        bool _bInitData = false;

        /// <summary>
        /// InitCtrls must run before Data2Dlg, because Data2Dlg selects a combo box index that
        /// exists only after InitCtrls adds the entry.
        /// </summary>
        public DesignSlopeOptionPage_KR()
        {
            InitializeComponent();

            ApplyLanguage();
            InitCtrls();
            Data2Dlg();
        }

        void ObserverLanguage.LangUpdate()
        {
            ApplyLanguage();
        }

        /// <summary>
        /// Sets only captions, inside suspended layout so the controls are laid out once at the
        /// end. The combo box entry is set in InitCtrls and is not changed here.
        /// </summary>
        private void ApplyLanguage()
        {
            this.grpSafeRate.SuspendLayout();
            this.grpNewSafeRate.SuspendLayout();
            this.SuspendLayout();

            this.rdoSafeRate.Text = TM._LS("IDS_DGN_SLOPE_SAFETY_FACTOR");
            this.rdoNewSafeRate.Text = TM._LS("IDS_DGN_SLOPE_SAFETY_FACTOR_NEW");

            this.rdoEmbank.Text = TM._LS("IDS_DGN_SLOPE_PILE_SLOPE");
            this.rdoCut.Text = TM._LS("IDS_DGN_SLOPE_REDUCE_SLOPE");
            this.lblEmbank.Text = TM._LS("IDS_DGN_SLOPE_PILE_SLOPE");
            this.lblCut_Dry.Text = TM._LS("IDS_DGN_SLOPE_REDUCE_SLOPE_DRY");
            this.lblCut_Wet.Text = TM._LS("IDS_DGN_SLOPE_REDUCE_SLOPE_WET");

            this.rdoNewEmbank.Text = TM._LS("IDS_DGN_SLOPE_PILE_SLOPE");
            this.rdoNewSoftGround.Text = TM._LS("IDS_DGN_SLOPE_SOFT_GROUND");
            this.rdoNewCut.Text = TM._LS("IDS_DGN_SLOPE_REDUCE_SLOPE");
            this.lblNewDry.Text = TM._LS("IDS_DGN_SLOPE_NEW_DRY"); ;
            this.lblNewWet.Text = TM._LS("IDS_DGN_SLOPE_NEW_WET"); ;
            this.lblNewEarthQ.Text = TM._LS("IDS_DGN_SLOPE_NEW_EARTHQ"); ;
            this.lblNewShort.Text = TM._LS("IDS_DGN_SLOPE_NEW_SHORT"); ;

            this.grpSafeRate.ResumeLayout(false);
            this.grpSafeRate.PerformLayout();
            this.grpNewSafeRate.ResumeLayout(false);
            this.grpNewSafeRate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        #region Interface Method

        /// <summary>
        /// Returns false only if Dlg2Data fails; otherwise returns whatever the adapter's AddSopt
        /// returns.
        /// </summary>
        public bool OnOK()
        {
            if (Dlg2Data())
            {
                return _DB.dgnAdapter.AddSopt(_SoptD);               
            }
            return false;
        }


        #endregion

        #region Method

        #region Member Method
        /// <summary>
        /// Copies only the checked mode's controls into the record and always returns true. If no
        /// slope-type radio is checked, nType keeps its previous value.
        /// </summary>
        public bool Dlg2Data()
        {
            if(rdoSafeRate.Checked)
            {
                _SoptD.nSafeRateType = 0;

                if (this.rdoEmbank.Checked)
                {
                    _SoptD.nType =0;
                }
                else if (this.rdoCut.Checked)
                {
                    _SoptD.nType = 1;
                }
                
                _SoptD.dEmbankSlopeSF = txtEmbank.GetValue();
                _SoptD.dCutSlopeSF_Dry = txtCut_Dry.GetValue();
                _SoptD.dCutSlopeSF_Wet = txtCut_Wet.GetValue();
                _SoptD.nEmbankSlopeSF = _nEmbankSlopeSF;
                _SoptD.nCutSlopeSF_Dry = _nCutSlopeSF_Dry;
                _SoptD.nCutSlopeSF_Wet = _nCutSlopeSF_Wet;
            }
            else if(rdoNewSafeRate.Checked)
            {
                _SoptD.nSafeRateType = 1;

                if (this.rdoNewEmbank.Checked)
                {
                    _SoptD.nType = 0;
                }
                else if(rdoNewCut.Checked)
                {
                    _SoptD.nType = 1;
                }                
                else if (this.rdoNewSoftGround.Checked)
                {
                    _SoptD.nType = 2;
                }                

                // The newer mode stores the combo box position, not its text.
                _SoptD.nNewSafeRate = cmbNewSafeRate.SelectedIndex;
                _SoptD.nNewCutSlopeSF_Wet = this._nNewCutSlopeSF_Wet;
                _SoptD.dNewDry = this.txtNewDry.GetValue();
                _SoptD.dNewWet = this.txtNewWet.GetValue();
                _SoptD.dNewEarthQ = this.txtNewEarthQ.GetValue();
                _SoptD.dNewShort = this.txtNewShort.GetValue();              
            }
            return true;
        }
        /// <summary>
        /// Loads the record into the controls; a record the adapter can't return is reset with
        /// Initialize. nType sets both radio groups, so a stored 2 leaves the older group as the
        /// designer set it.
        /// </summary>
        public void Data2Dlg()
        {
            _bInitData = false;

            // GetSopt fills _SoptD by reference and returns false when there is nothing to load.
            if (!_DB.dgnAdapter.GetSopt(ref _SoptD))
            {
                _SoptD.Initialize();
            }

            if (_SoptD.nType == 0)
            {
                this.rdoEmbank.Checked = true;
            }
            else if (_SoptD.nType == 1)
            {
                this.rdoCut.Checked = true;
            }
            
            txtEmbank.SetValue(_SoptD.dEmbankSlopeSF);
            txtCut_Dry.SetValue(_SoptD.dCutSlopeSF_Dry);
            txtCut_Wet.SetValue(_SoptD.dCutSlopeSF_Wet);
            _nEmbankSlopeSF = _SoptD.nEmbankSlopeSF;
            _nCutSlopeSF_Dry = _SoptD.nCutSlopeSF_Dry;
            _nCutSlopeSF_Wet = _SoptD.nCutSlopeSF_Wet;

            // The newer group uses 0 fill, 1 cut, 2 soft ground, the same codes Dlg2Data writes.
            if (_SoptD.nType == 0)
            {
                this.rdoNewEmbank.Checked = true;
            }
            else if (_SoptD.nType == 1)
            {
                this.rdoNewCut.Checked = true;
            }             
            else if (_SoptD.nType == 2)
            {
                this.rdoNewSoftGround.Checked = true;
            }            

            // The combo box holds one entry, so the stored index must be -1 or 0, otherwise
            // setting SelectedIndex throws.
            this.cmbNewSafeRate.SelectedIndex = _SoptD.nNewSafeRate;
            this._nNewCutSlopeSF_Wet = _SoptD.nNewCutSlopeSF_Wet;
            this.txtNewDry.SetValue(_SoptD.dNewDry);
            this.txtNewWet.SetValue(_SoptD.dNewWet);
            this.txtNewEarthQ.SetValue(_SoptD.dNewEarthQ);
            this.txtNewShort.SetValue(_SoptD.dNewShort);


            // Any other nSafeRateType keeps the designer default, where the newer mode is checked.
            if (_SoptD.nSafeRateType == 0)
            {
                rdoSafeRate.Checked = true;
                rdoNewSafeRate.Checked = false;
            }
            else if (_SoptD.nSafeRateType == 1)
            {
                rdoSafeRate.Checked = false;
                rdoNewSafeRate.Checked = true;
            }

            // Runs after the radios are set, so its enable states replace those set by the
            // CheckedChanged handlers during loading.
            ChangeSlopeMode();

            _bInitData = true;
        }      

        /// <summary>
        /// Factors have no unit, so each UnitText is set to D_UNITSYS._NONE.
        /// </summary>
        public void InitCtrls()
        {
            txtEmbank.SetUnitType(D_UNITSYS._NONE);
            txtCut_Dry.SetUnitType(D_UNITSYS._NONE);
            txtCut_Wet.SetUnitType(D_UNITSYS._NONE);
            txtNewDry.SetUnitType(D_UNITSYS._NONE);
            txtNewWet.SetUnitType(D_UNITSYS._NONE);
            txtNewEarthQ.SetUnitType(D_UNITSYS._NONE);
            txtNewShort.SetUnitType(D_UNITSYS._NONE);

            this.cmbNewSafeRate.Items.Clear();                  

            this.cmbNewSafeRate.Items.Add(TM._LS("IDS_DGN_ADJACENTBUILDING_KOREASAFETY_2011"));

            this.cmbNewSafeRate.SelectedItem = 0;


        }
        #endregion

        #region Method of Event Handler
        /// <summary>
        /// The form gets a code kind (0 fill, 1 cut dry, 2 cut wet, 3 newer cut wet) and the
        /// current index. On OK it returns a new index and factor; on cancel both stay unchanged.
        /// </summary>
        private void btnEmbank_Click(object sender, EventArgs e)
        {
            DesignSlopeCodeForm_KR _NewDSCF = new DesignSlopeCodeForm_KR(0, _nEmbankSlopeSF);

            if (_NewDSCF.ShowDialog(this) == DialogResult.OK)
            {
                double dValue = 0;
                _NewDSCF.GetCodeData(out _nEmbankSlopeSF, out dValue);
                txtEmbank.SetValue(dValue);
            }
        }

        private void btnCut_Dry_Click(object sender, EventArgs e)
        {
            DesignSlopeCodeForm_KR _NewDSCF = new DesignSlopeCodeForm_KR(1, _nCutSlopeSF_Dry);

            if (_NewDSCF.ShowDialog(this) == DialogResult.OK)
            {
                double dValue = 0;
                _NewDSCF.GetCodeData(out _nCutSlopeSF_Dry, out dValue);
                txtCut_Dry.SetValue(dValue);
            }
        }

        private void btnCut_Wet_Click(object sender, EventArgs e)
        {
            DesignSlopeCodeForm_KR _NewDSCF = new DesignSlopeCodeForm_KR(2, _nCutSlopeSF_Wet);

            if (_NewDSCF.ShowDialog(this) == DialogResult.OK)
            {
                double dValue = 0;
                _NewDSCF.GetCodeData(out _nCutSlopeSF_Wet, out dValue);
                txtCut_Wet.SetValue(dValue);
            }
        }

        /// <summary>
        /// With rdoEmbank checked, only the fill row is enabled; otherwise only the two cut rows
        /// are.
        /// </summary>
        private void SetSlopeTypeCtrl()
        {
            int nType = this.rdoEmbank.Checked ? 0 : 1;//쌓기 비탈면

            lblEmbank.Enabled = nType == 0;
            txtEmbank.Enabled = nType == 0;
            btnEmbank.Enabled = nType == 0;
            lblCut_Dry.Enabled = nType == 1;
            txtCut_Dry.Enabled = nType == 1;
            btnCut_Dry.Enabled = nType == 1;
            lblCut_Wet.Enabled = nType == 1;
            txtCut_Wet.Enabled = nType == 1;
            btnCut_Wet.Enabled = nType == 1;

            
        }

        /// <summary>
        /// The wet factor's code button works only for the cut type, and this is set even during
        /// loading.
        /// </summary>
        private void SetNewSlopeTypeCtrl()
        {
            btnNewWet.Enabled = rdoNewCut.Checked;
            
            // Returning here keeps the values just read from the database.
            if (_bInitData == false)
                return;
            // The column order here is fill, soft ground, cut, so it differs from the stored nType
            // codes; for example, cut is stored as 1 but reads column 2, giving 1.5, 1.3, 1.1,
            // 1.1.
            int nType = 0;
            if (rdoNewEmbank.Checked)
                nType = 0;
            else if (rdoNewSoftGround.Checked)
                nType = 1;
            else if (rdoNewCut.Checked)
                nType = 2;

            txtNewDry.SetValue(_arr[0, nType]);
            txtNewWet.SetValue(_arr[1, nType]);

            txtNewEarthQ.SetValue(_arr[2, nType]);
            txtNewShort.SetValue(_arr[3, nType]);
        }

        /// <summary>
        /// Enables every control of the checked mode and disables the other mode's controls, then
        /// narrows them by slope type. After loading, switching to the newer mode therefore refills
        /// its four factors from the table.
        /// </summary>
        private void ChangeSlopeMode()
        {
            rdoEmbank.Enabled = rdoSafeRate.Checked;
            rdoCut.Enabled = rdoSafeRate.Checked;
            lblEmbank.Enabled = rdoSafeRate.Checked;
            txtEmbank.Enabled = rdoSafeRate.Checked;
            btnEmbank.Enabled = rdoSafeRate.Checked;
            lblCut_Dry.Enabled = rdoSafeRate.Checked;
            txtCut_Dry.Enabled = rdoSafeRate.Checked;
            btnCut_Dry.Enabled = rdoSafeRate.Checked;
            lblCut_Wet.Enabled = rdoSafeRate.Checked;
            txtCut_Wet.Enabled = rdoSafeRate.Checked;
            btnCut_Wet.Enabled = rdoSafeRate.Checked;

            cmbNewSafeRate.Enabled = rdoNewSafeRate.Checked;
            rdoNewEmbank.Enabled = rdoNewSafeRate.Checked;
            rdoNewSoftGround.Enabled = rdoNewSafeRate.Checked;
            rdoNewCut.Enabled = rdoNewSafeRate.Checked;
            lblNewDry.Enabled = rdoNewSafeRate.Checked;
            txtNewDry.Enabled = rdoNewSafeRate.Checked;
            lblNewWet.Enabled = rdoNewSafeRate.Checked;
            txtNewWet.Enabled = rdoNewSafeRate.Checked;
            btnNewWet.Enabled = rdoNewSafeRate.Checked;
            lblNewEarthQ.Enabled = rdoNewSafeRate.Checked;
            txtNewEarthQ.Enabled = rdoNewSafeRate.Checked;
            lblNewShort.Enabled = rdoNewSafeRate.Checked;
            txtNewShort.Enabled = rdoNewSafeRate.Checked;

            if (rdoSafeRate.Checked)
            {
                SetSlopeTypeCtrl();
            }
            else if(rdoNewSafeRate.Checked)
            {
                SetNewSlopeTypeCtrl();
            }

        }

        #endregion

        #region Method of Events

        /// <summary>
        /// Wired to both older slope-type radios.
        /// </summary>
        private void rdoSlopeType_CheckedChanged(object sender, EventArgs e)
        {
            SetSlopeTypeCtrl();
        }
        
        /// <summary>
        /// Wired to all three newer slope-type radios.
        /// </summary>
        private void rdoNewSlopeType_CheckedChanged(object sender, EventArgs e)
        {
            SetNewSlopeTypeCtrl();
        }

        private void btnNewCut_Wet_Click(object sender, EventArgs e)
        {
            DesignSlopeCodeForm_KR _CodeForm = new DesignSlopeCodeForm_KR(3, _nNewCutSlopeSF_Wet);

            if (_CodeForm.ShowDialog(this) == DialogResult.OK)
            {
                Double dValue = 0;
                _CodeForm.GetCodeData(out _nNewCutSlopeSF_Wet, out dValue);
                this.txtNewWet.SetValue(dValue);
            }
        }

        /// <summary>
        /// Wired to both mode radios.
        /// </summary>
        private void rdoSlopeMode_CheckedChanged(object sender, EventArgs e)
        {
            ChangeSlopeMode();
        }


        #endregion 

        /// <summary>
        /// Code indices chosen in DesignSlopeCodeForm_KR, loaded by Data2Dlg and written back by
        /// Dlg2Data along with the factors.
        /// </summary>
        int _nEmbankSlopeSF = 0;
        int _nCutSlopeSF_Dry = 0;
        int _nCutSlopeSF_Wet = 0;
        
        int _nNewCutSlopeSF_Wet  = 0 ;
        /// <summary>
        /// The two mode radios sit on the page itself, so they exclude each other. Each group box
        /// holds its own slope-type radios, so each group's radios exclude only one another. The
        /// designer checks the newer mode, with fill checked in both groups.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            rdoEmbank = new System.Windows.Forms.RadioButton();
            rdoCut = new System.Windows.Forms.RadioButton();
            lblEmbank = new System.Windows.Forms.Label();
            lblCut_Dry = new System.Windows.Forms.Label();
            lblCut_Wet = new System.Windows.Forms.Label();
            btnEmbank = new System.Windows.Forms.Button();
            btnCut_Dry = new System.Windows.Forms.Button();
            btnCut_Wet = new System.Windows.Forms.Button();
            grpSafeRate = new GroupBox();
            rdoSafeRate = new RadioButton();
            txtCut_Wet = new UnitText(components);
            txtCut_Dry = new UnitText(components);
            txtEmbank = new UnitText(components);
            grpNewSafeRate = new GroupBox();
            rdoNewCut = new RadioButton();
            cmbNewSafeRate = new ComboBox();
            txtNewShort = new UnitText(components);
            lblNewShort = new Label();
            rdoNewSafeRate = new RadioButton();
            rdoNewEmbank = new RadioButton();
            btnNewWet = new Button();
            rdoNewSoftGround = new RadioButton();
            lblNewDry = new Label();
            txtNewEarthQ = new UnitText(components);
            lblNewWet = new Label();
            txtNewWet = new UnitText(components);
            lblNewEarthQ = new Label();
            txtNewDry = new UnitText(components);
            this.grpSafeRate.SuspendLayout();
            this.grpNewSafeRate.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdoEmbank
            // 
            this.rdoEmbank.AutoSize = true;
            this.rdoEmbank.Checked = true;
            this.rdoEmbank.Location = new System.Drawing.Point(8, 21);
            this.rdoEmbank.Name = "rdoEmbank";
            this.rdoEmbank.Size = new System.Drawing.Size(87, 16);
            this.rdoEmbank.TabIndex = 3;
            this.rdoEmbank.TabStop = true;
            this.rdoEmbank.Text = "쌓기 비탈면";
            this.rdoEmbank.UseVisualStyleBackColor = true;
            this.rdoEmbank.CheckedChanged += new System.EventHandler(this.rdoSlopeType_CheckedChanged);
            // 
            // rdoCut
            // 
            this.rdoCut.AutoSize = true;
            this.rdoCut.Location = new System.Drawing.Point(143, 21);
            this.rdoCut.Name = "rdoCut";
            this.rdoCut.Size = new System.Drawing.Size(87, 16);
            this.rdoCut.TabIndex = 4;
            this.rdoCut.Text = "깎기 비탈면";
            this.rdoCut.UseVisualStyleBackColor = true;
            this.rdoCut.CheckedChanged += new System.EventHandler(this.rdoSlopeType_CheckedChanged);
            // 
            // lblEmbank
            // 
            this.lblEmbank.AutoSize = true;
            this.lblEmbank.Location = new System.Drawing.Point(6, 50);
            this.lblEmbank.Name = "lblEmbank";
            this.lblEmbank.Size = new System.Drawing.Size(69, 12);
            this.lblEmbank.TabIndex = 2;
            this.lblEmbank.Text = "쌓기 비탈면";
            // 
            // lblCut_Dry
            // 
            this.lblCut_Dry.AutoSize = true;
            this.lblCut_Dry.Location = new System.Drawing.Point(6, 77);
            this.lblCut_Dry.Name = "lblCut_Dry";
            this.lblCut_Dry.Size = new System.Drawing.Size(119, 12);
            this.lblCut_Dry.TabIndex = 3;
            this.lblCut_Dry.Text = "깎기 비탈면 (건기시)";
            // 
            // lblCut_Wet
            // 
            this.lblCut_Wet.AutoSize = true;
            this.lblCut_Wet.Location = new System.Drawing.Point(6, 104);
            this.lblCut_Wet.Name = "lblCut_Wet";
            this.lblCut_Wet.Size = new System.Drawing.Size(119, 12);
            this.lblCut_Wet.TabIndex = 4;
            this.lblCut_Wet.Text = "깎기 비탈면 (우기시)";
            // 
            // btnEmbank
            // 
            this.btnEmbank.Location = new System.Drawing.Point(246, 45);
            this.btnEmbank.Name = "btnEmbank";
            this.btnEmbank.Size = new System.Drawing.Size(30, 23);
            this.btnEmbank.TabIndex = 8;
            this.btnEmbank.Text = "...";
            this.btnEmbank.UseVisualStyleBackColor = true;
            this.btnEmbank.Click += new System.EventHandler(this.btnEmbank_Click);
            // 
            // btnCut_Dry
            // 
            this.btnCut_Dry.Location = new System.Drawing.Point(246, 72);
            this.btnCut_Dry.Name = "btnCut_Dry";
            this.btnCut_Dry.Size = new System.Drawing.Size(30, 23);
            this.btnCut_Dry.TabIndex = 9;
            this.btnCut_Dry.Text = "...";
            this.btnCut_Dry.UseVisualStyleBackColor = true;
            this.btnCut_Dry.Click += new System.EventHandler(this.btnCut_Dry_Click);
            // 
            // btnCut_Wet
            // 
            this.btnCut_Wet.Location = new System.Drawing.Point(246, 99);
            this.btnCut_Wet.Name = "btnCut_Wet";
            this.btnCut_Wet.Size = new System.Drawing.Size(30, 23);
            this.btnCut_Wet.TabIndex = 10;
            this.btnCut_Wet.Text = "...";
            this.btnCut_Wet.UseVisualStyleBackColor = true;
            this.btnCut_Wet.Click += new System.EventHandler(this.btnCut_Wet_Click);
            // 
            // grpSafeRate
            // 
            this.grpSafeRate.Controls.Add(this.btnCut_Wet);
            this.grpSafeRate.Controls.Add(this.rdoEmbank);
            this.grpSafeRate.Controls.Add(this.btnCut_Dry);
            this.grpSafeRate.Controls.Add(this.rdoCut);
            this.grpSafeRate.Controls.Add(this.btnEmbank);
            this.grpSafeRate.Controls.Add(this.lblEmbank);
            this.grpSafeRate.Controls.Add(this.txtCut_Wet);
            this.grpSafeRate.Controls.Add(this.lblCut_Dry);
            this.grpSafeRate.Controls.Add(this.txtCut_Dry);
            this.grpSafeRate.Controls.Add(this.lblCut_Wet);
            this.grpSafeRate.Controls.Add(this.txtEmbank);
            this.grpSafeRate.Location = new System.Drawing.Point(0, 37);
            this.grpSafeRate.Name = "grpSafeRate";
            this.grpSafeRate.Size = new System.Drawing.Size(492, 129);
            this.grpSafeRate.TabIndex = 11;
            this.grpSafeRate.TabStop = false;
            // 
            // rdoSafeRate
            // 
            this.rdoSafeRate.AutoSize = true;
            this.rdoSafeRate.Location = new System.Drawing.Point(85, 15);
            this.rdoSafeRate.Name = "rdoSafeRate";
            this.rdoSafeRate.Size = new System.Drawing.Size(87, 16);
            this.rdoSafeRate.TabIndex = 1;
            this.rdoSafeRate.Text = "사면 안전율";
            this.rdoSafeRate.UseVisualStyleBackColor = true;
            this.rdoSafeRate.CheckedChanged += new System.EventHandler(this.rdoSlopeMode_CheckedChanged);
            // 
            // txtCut_Wet
            // 
            this.txtCut_Wet.Location = new System.Drawing.Point(140, 100);
            this.txtCut_Wet.Name = "txtCut_Wet";
            this.txtCut_Wet.Size = new System.Drawing.Size(100, 21);
            this.txtCut_Wet.TabIndex = 3;
            this.txtCut_Wet.TransValue = true;
            this.txtCut_Wet.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtCut_Wet.UnitValue = 0D;
            this.txtCut_Wet.valueTypeDouble = true;
            // 
            // txtCut_Dry
            // 
            this.txtCut_Dry.Location = new System.Drawing.Point(140, 73);
            this.txtCut_Dry.Name = "txtCut_Dry";
            this.txtCut_Dry.Size = new System.Drawing.Size(100, 21);
            this.txtCut_Dry.TabIndex = 2;
            this.txtCut_Dry.TransValue = true;
            this.txtCut_Dry.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtCut_Dry.UnitValue = 0D;
            this.txtCut_Dry.valueTypeDouble = true;
            // 
            // txtEmbank
            // 
            this.txtEmbank.Location = new System.Drawing.Point(140, 46);
            this.txtEmbank.Name = "txtEmbank";
            this.txtEmbank.Size = new System.Drawing.Size(100, 21);
            this.txtEmbank.TabIndex = 1;
            this.txtEmbank.TransValue = true;
            this.txtEmbank.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtEmbank.UnitValue = 0D;
            this.txtEmbank.valueTypeDouble = true;
            // 
            // grpNewSafeRate
            // 
            this.grpNewSafeRate.Controls.Add(this.rdoNewCut);
            this.grpNewSafeRate.Controls.Add(this.cmbNewSafeRate);
            this.grpNewSafeRate.Controls.Add(this.txtNewShort);
            this.grpNewSafeRate.Controls.Add(this.lblNewShort);
            this.grpNewSafeRate.Controls.Add(this.rdoNewEmbank);
            this.grpNewSafeRate.Controls.Add(this.btnNewWet);
            this.grpNewSafeRate.Controls.Add(this.rdoNewSoftGround);
            this.grpNewSafeRate.Controls.Add(this.lblNewDry);
            this.grpNewSafeRate.Controls.Add(this.txtNewEarthQ);
            this.grpNewSafeRate.Controls.Add(this.lblNewWet);
            this.grpNewSafeRate.Controls.Add(this.txtNewWet);
            this.grpNewSafeRate.Controls.Add(this.lblNewEarthQ);
            this.grpNewSafeRate.Controls.Add(this.txtNewDry);
            this.grpNewSafeRate.Location = new System.Drawing.Point(0, 171);
            this.grpNewSafeRate.Name = "grpNewSafeRate";
            this.grpNewSafeRate.Size = new System.Drawing.Size(492, 189);
            this.grpNewSafeRate.TabIndex = 12;
            this.grpNewSafeRate.TabStop = false;
            // 
            // rdoNewCut
            // 
            this.rdoNewCut.AutoSize = true;
            this.rdoNewCut.Location = new System.Drawing.Point(276, 55);
            this.rdoNewCut.Name = "rdoNewCut";
            this.rdoNewCut.Size = new System.Drawing.Size(87, 16);
            this.rdoNewCut.TabIndex = 7;
            this.rdoNewCut.TabStop = true;
            this.rdoNewCut.Text = "깎기 비탈면";
            this.rdoNewCut.UseVisualStyleBackColor = true;
            this.rdoNewCut.CheckedChanged += new System.EventHandler(this.rdoNewSlopeType_CheckedChanged);
            // 
            // cmbNewSafeRate
            // 
            this.cmbNewSafeRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNewSafeRate.FormattingEnabled = true;
            this.cmbNewSafeRate.Location = new System.Drawing.Point(8, 24);
            this.cmbNewSafeRate.Name = "cmbNewSafeRate";
            this.cmbNewSafeRate.Size = new System.Drawing.Size(268, 20);
            this.cmbNewSafeRate.TabIndex = 16;
            // 
            // txtNewShort
            // 
            this.txtNewShort.Location = new System.Drawing.Point(140, 161);
            this.txtNewShort.Name = "txtNewShort";
            this.txtNewShort.Size = new System.Drawing.Size(100, 21);
            this.txtNewShort.TabIndex = 7;
            this.txtNewShort.TransValue = true;
            this.txtNewShort.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtNewShort.UnitValue = 0D;
            this.txtNewShort.valueTypeDouble = true;
            // 
            // lblNewShort
            // 
            this.lblNewShort.AutoSize = true;
            this.lblNewShort.Location = new System.Drawing.Point(6, 165);
            this.lblNewShort.Name = "lblNewShort";
            this.lblNewShort.Size = new System.Drawing.Size(29, 12);
            this.lblNewShort.TabIndex = 13;
            this.lblNewShort.Text = "단기";
            // 
            // rdoNewSafeRate
            // 
            this.rdoNewSafeRate.AutoSize = true;
            this.rdoNewSafeRate.Checked = true;
            this.rdoNewSafeRate.Location = new System.Drawing.Point(230, 15);
            this.rdoNewSafeRate.Name = "rdoNewSafeRate";
            this.rdoNewSafeRate.Size = new System.Drawing.Size(133, 16);
            this.rdoNewSafeRate.TabIndex = 2;
            this.rdoNewSafeRate.TabStop = true;
            this.rdoNewSafeRate.Text = "사면 안전율(신기준)";
            this.rdoNewSafeRate.UseVisualStyleBackColor = true;
            this.rdoNewSafeRate.CheckedChanged += new System.EventHandler(this.rdoSlopeMode_CheckedChanged);
            // 
            // rdoNewEmbank
            // 
            this.rdoNewEmbank.AutoSize = true;
            this.rdoNewEmbank.Checked = true;
            this.rdoNewEmbank.Location = new System.Drawing.Point(8, 55);
            this.rdoNewEmbank.Name = "rdoNewEmbank";
            this.rdoNewEmbank.Size = new System.Drawing.Size(87, 16);
            this.rdoNewEmbank.TabIndex = 5;
            this.rdoNewEmbank.TabStop = true;
            this.rdoNewEmbank.Text = "쌓기 비탈면";
            this.rdoNewEmbank.UseVisualStyleBackColor = true;
            this.rdoNewEmbank.CheckedChanged += new System.EventHandler(this.rdoNewSlopeType_CheckedChanged);
            // 
            // btnNewWet
            // 
            this.btnNewWet.Location = new System.Drawing.Point(246, 106);
            this.btnNewWet.Name = "btnNewWet";
            this.btnNewWet.Size = new System.Drawing.Size(30, 23);
            this.btnNewWet.TabIndex = 9;
            this.btnNewWet.Text = "...";
            this.btnNewWet.UseVisualStyleBackColor = true;
            this.btnNewWet.Click += new System.EventHandler(this.btnNewCut_Wet_Click);
            // 
            // rdoNewSoftGround
            // 
            this.rdoNewSoftGround.AutoSize = true;
            this.rdoNewSoftGround.Location = new System.Drawing.Point(142, 55);
            this.rdoNewSoftGround.Name = "rdoNewSoftGround";
            this.rdoNewSoftGround.Size = new System.Drawing.Size(95, 16);
            this.rdoNewSoftGround.TabIndex = 6;
            this.rdoNewSoftGround.TabStop = true;
            this.rdoNewSoftGround.Text = "연약지반쌓기";
            this.rdoNewSoftGround.UseVisualStyleBackColor = true;
            this.rdoNewSoftGround.CheckedChanged += new System.EventHandler(this.rdoNewSlopeType_CheckedChanged);
            // 
            // lblNewDry
            // 
            this.lblNewDry.AutoSize = true;
            this.lblNewDry.Location = new System.Drawing.Point(6, 84);
            this.lblNewDry.Name = "lblNewDry";
            this.lblNewDry.Size = new System.Drawing.Size(29, 12);
            this.lblNewDry.TabIndex = 2;
            this.lblNewDry.Text = "건기";
            // 
            // txtNewEarthQ
            // 
            this.txtNewEarthQ.Location = new System.Drawing.Point(140, 134);
            this.txtNewEarthQ.Name = "txtNewEarthQ";
            this.txtNewEarthQ.Size = new System.Drawing.Size(100, 21);
            this.txtNewEarthQ.TabIndex = 6;
            this.txtNewEarthQ.TransValue = true;
            this.txtNewEarthQ.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtNewEarthQ.UnitValue = 0D;
            this.txtNewEarthQ.valueTypeDouble = true;
            // 
            // lblNewWet
            // 
            this.lblNewWet.AutoSize = true;
            this.lblNewWet.Location = new System.Drawing.Point(6, 111);
            this.lblNewWet.Name = "lblNewWet";
            this.lblNewWet.Size = new System.Drawing.Size(29, 12);
            this.lblNewWet.TabIndex = 3;
            this.lblNewWet.Text = "우기";
            // 
            // txtNewWet
            // 
            this.txtNewWet.Location = new System.Drawing.Point(140, 107);
            this.txtNewWet.Name = "txtNewWet";
            this.txtNewWet.Size = new System.Drawing.Size(100, 21);
            this.txtNewWet.TabIndex = 5;
            this.txtNewWet.TransValue = true;
            this.txtNewWet.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtNewWet.UnitValue = 0D;
            this.txtNewWet.valueTypeDouble = true;
            // 
            // lblNewEarthQ
            // 
            this.lblNewEarthQ.AutoSize = true;
            this.lblNewEarthQ.Location = new System.Drawing.Point(6, 138);
            this.lblNewEarthQ.Name = "lblNewEarthQ";
            this.lblNewEarthQ.Size = new System.Drawing.Size(41, 12);
            this.lblNewEarthQ.TabIndex = 4;
            this.lblNewEarthQ.Text = "지진시";
            // 
            // txtNewDry
            // 
            this.txtNewDry.Location = new System.Drawing.Point(140, 80);
            this.txtNewDry.Name = "txtNewDry";
            this.txtNewDry.Size = new System.Drawing.Size(100, 21);
            this.txtNewDry.TabIndex = 4;
            this.txtNewDry.TransValue = true;
            this.txtNewDry.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtNewDry.UnitValue = 0D;
            this.txtNewDry.valueTypeDouble = true;
            // 
            // DesignSlopeOptionPage_KR
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.rdoSafeRate);
            this.Controls.Add(this.grpNewSafeRate);
            this.Controls.Add(this.grpSafeRate);
            this.Controls.Add(this.rdoNewSafeRate);
            this.Name = "DesignSlopeOptionPage_KR";
            this.Size = new System.Drawing.Size(492, 462);
            this.grpSafeRate.ResumeLayout(false);
            this.grpSafeRate.PerformLayout();
            this.grpNewSafeRate.ResumeLayout(false);
            this.grpNewSafeRate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Disposes the container that owns the UnitText controls, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        
        #endregion
    }
}
