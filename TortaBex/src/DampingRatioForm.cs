/*
 * A dialog that shows a damping ratio computed from a mass coefficient and a stiffness coefficient
 * at one frequency or period. The caller sets the public fields before showing it, and OnLoadForm
 * copies them into the controls. Each change to the frequency or period boxes, or to the radio
 * choice, reruns AutoCalcDampingRatio. The close button saves the chosen mode and the edited
 * values back into the fields and returns OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GTS2D_adp;

namespace TortaBex
{
    /// <summary>
    /// 감쇠비 Form Class
    /// </summary>
    public class DampingRatioForm : SFormBase
    {
        #region 관계변수들
        /// <summary>
        /// Read-only inputs: they are shown in read-only boxes and used only by
        /// AutoCalcDampingRatio, so they must be set before the form loads.
        /// </summary>
        public double _dRm;
        public double _dRk;
        public bool _isMass = true;
        public bool _isStiff = true;
        /// <summary>
        /// Set only on close: 0 when frequency was selected, 1 when period was selected.
        /// </summary>
        public int _nFreqPeriod;
        /// <summary>
        /// Both values start at 1.0 and are re-read from the edit boxes on every recompute and on
        /// close.
        /// </summary>
        public double _dFrequency = 1.0;
        public double _dPeriod = 1.0;
        #endregion
        
        private System.ComponentModel.IContainer components;
        #region Controls
        private CheckBox chkMassCoef;
        private UnitText edtMassCoef;
        private Label lblMassCoef;
        private UnitText edtStiffCoef;
        private Label lblStiffCoef;
        private CheckBox chkStiffCoef;
        private UnitText edtFreq;
        private UnitText edtPeriod;
        private RadioButton rdoFreq;
        private RadioButton rdoPeriod;
        private GroupBox groupBox1;
        private UnitText edtRatio;
        private Label lblRatio;
        private GroupBox groupBox2;
        private Button btnClose;
        #endregion
        // 생성자
        public DampingRatioForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it writes into controls created there.
            ApplyLanguage();
        }

        #region 초기화 코드
        // 다국어 처리
        protected override void ApplyLanguage()
        {
            lblMassCoef.Text = TM._LS("IDS_DYNA_DAMPINGRATIO_MASSCOEF");   // "질량계수"
            lblStiffCoef.Text = TM._LS("IDS_DYNA_DAMPINGRATIO_STIFFCOEF");  // "강성계수"
            rdoFreq.Text = TM._LS("IDS_DYNA_FREQ");                        // "주파수[Hz]"
            rdoPeriod.Text = TM._LS("IDS_DYNA_PERIOD3");                   // "주기"
            lblRatio.Text = TM._LS("IDS_DYNA_DAMPINGRATIO");               // "감쇠비"
            btnClose.Text = TM._LS("IDS_CLOSE");                           // "닫기"
            Text = TM._LS("IDS_DYNA_DAMPINGRATIO");                        // "감쇠비"
        }
        #endregion

        #region 동작에 의한 함수들
        /// <summary>
        /// Turns the selected input into an angular frequency w and applies the checked terms.
        /// Example: f = 1 Hz gives w = 2π ≈ 6.283. With Rm = 0.5 and Rk = 0.01 both checked, the
        /// ratio is (0.0796 + 0.0628) / 2 ≈ 0.0712. If neither box is checked, it shows 0.
        /// </summary>
        void AutoCalcDampingRatio()
        {
            double dDampingRatio = 0.0;
            _dFrequency = edtFreq.GetValue();
            _dPeriod = edtPeriod.GetValue();

            // && binds tighter than ||, so only the selected input must be positive. This also
            // prevents dividing by a zero period or a zero w.
            if(rdoFreq.Checked && _dFrequency <= 0.0 || rdoPeriod.Checked && _dPeriod <= 0.0 )
            {
                edtRatio.Text = "--";
                return;
            }

            double dAngleFreq = rdoFreq.Checked ? 2.0 * Math.PI * _dFrequency : 2.0 * Math.PI / _dPeriod;
            if (chkMassCoef.Checked && !chkStiffCoef.Checked)
            {
                dDampingRatio = _dRm / (2.0 * dAngleFreq);
            }
            else if (!chkMassCoef.Checked && chkStiffCoef.Checked)
            {
                dDampingRatio = _dRk * dAngleFreq / 2.0;
            }
            else if (chkMassCoef.Checked && chkStiffCoef.Checked)
            {
                dDampingRatio = (_dRm / dAngleFreq + _dRk * dAngleFreq) / 2.0;
            }
            edtRatio.SetValue(dDampingRatio);
        }
        #endregion


        #region 사용자 동작에 사용되는 함수들
        // Form 로드 이벤트 핸들러
        private void OnLoadForm(object sender, System.EventArgs e)
        {
            // The check boxes are disabled in the designer, so these assignments are the only way
            // they get set.
            chkMassCoef.Checked = _isMass;
            chkStiffCoef.Checked = _isStiff;
            
            edtMassCoef.SetValue(_dRm);
            edtStiffCoef.SetValue(_dRk);
            edtFreq.SetValue(_dFrequency);
            edtPeriod.SetValue(_dPeriod);

            // Called explicitly so the ratio is shown as soon as the form opens.
            AutoCalcDampingRatio();
        }

        private void OnBtnClose(object sender, System.EventArgs e)
        {
            _nFreqPeriod = rdoFreq.Checked ? 0 : 1;
            _dFrequency = edtFreq.GetValue();
            _dPeriod = edtPeriod.GetValue();
            
            DialogResult = DialogResult.OK;
            Close();
        }

        private void OnChangeFreqPeriod(object sender, EventArgs e)
        {
            // Both radio buttons use this handler, so one switch can recompute twice, which does
            // no harm.
            edtFreq.Enabled = rdoFreq.Checked;
            edtPeriod.Enabled = rdoPeriod.Checked;

            AutoCalcDampingRatio();
        }

        private void OnChangeEditFreqPeriod(object sender, EventArgs e)
        {
            AutoCalcDampingRatio();
        }
        #endregion
        
        // On-line 도움말
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Help is passed to the main form only when a database connection and a main form
            // exist; otherwise the request does nothing.
            DBAdapter db_ = DBAdapter.GetDocPoint();
            if (db_.isConnectDB())
            {
                FormMainBase main_ = db_.CtrlManager.FormMain;
                if (main_ != null) main_.ExecuteOnlineHelp(sender, hlpevent);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Makes the coefficient and ratio boxes read-only and wires the events, so the user can
        /// edit only frequency or period.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.chkMassCoef = new System.Windows.Forms.CheckBox();
            this.edtMassCoef = new GTS2D_adp.UnitText(this.components);
            this.lblMassCoef = new System.Windows.Forms.Label();
            this.edtStiffCoef = new GTS2D_adp.UnitText(this.components);
            this.lblStiffCoef = new System.Windows.Forms.Label();
            this.chkStiffCoef = new System.Windows.Forms.CheckBox();
            this.edtFreq = new GTS2D_adp.UnitText(this.components);
            this.edtPeriod = new GTS2D_adp.UnitText(this.components);
            this.rdoFreq = new System.Windows.Forms.RadioButton();
            this.rdoPeriod = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.edtRatio = new GTS2D_adp.UnitText(this.components);
            this.lblRatio = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkMassCoef
            // 
            this.chkMassCoef.AutoSize = true;
            this.chkMassCoef.Enabled = false;
            this.chkMassCoef.Location = new System.Drawing.Point(12, 16);
            this.chkMassCoef.Name = "chkMassCoef";
            this.chkMassCoef.Size = new System.Drawing.Size(15, 14);
            this.chkMassCoef.TabIndex = 0;
            this.chkMassCoef.UseVisualStyleBackColor = true;
            // 
            // edtMassCoef
            // 
            this.edtMassCoef.Location = new System.Drawing.Point(152, 12);
            this.edtMassCoef.Name = "edtMassCoef";
            this.edtMassCoef.ReadOnly = true;
            this.edtMassCoef.Size = new System.Drawing.Size(100, 21);
            this.edtMassCoef.TabIndex = 2;
            this.edtMassCoef.Text = "0";
            this.edtMassCoef.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtMassCoef.TransValue = false;
            this.edtMassCoef.UnitType = 0;
            this.edtMassCoef.UnitValue = 0D;
            this.edtMassCoef.valueTypeDouble = true;
            // 
            // lblMassCoef
            // 
            this.lblMassCoef.AutoSize = true;
            this.lblMassCoef.Location = new System.Drawing.Point(30, 17);
            this.lblMassCoef.Name = "lblMassCoef";
            this.lblMassCoef.Size = new System.Drawing.Size(53, 12);
            this.lblMassCoef.TabIndex = 1;
            this.lblMassCoef.Text = "질량계수";
            // 
            // edtStiffCoef
            // 
            this.edtStiffCoef.Location = new System.Drawing.Point(152, 39);
            this.edtStiffCoef.Name = "edtStiffCoef";
            this.edtStiffCoef.ReadOnly = true;
            this.edtStiffCoef.Size = new System.Drawing.Size(100, 21);
            this.edtStiffCoef.TabIndex = 5;
            this.edtStiffCoef.Text = "0";
            this.edtStiffCoef.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtStiffCoef.TransValue = false;
            this.edtStiffCoef.UnitType = 0;
            this.edtStiffCoef.UnitValue = 0D;
            this.edtStiffCoef.valueTypeDouble = true;
            // 
            // lblStiffCoef
            // 
            this.lblStiffCoef.AutoSize = true;
            this.lblStiffCoef.Location = new System.Drawing.Point(30, 44);
            this.lblStiffCoef.Name = "lblStiffCoef";
            this.lblStiffCoef.Size = new System.Drawing.Size(53, 12);
            this.lblStiffCoef.TabIndex = 4;
            this.lblStiffCoef.Text = "강성계수";
            // 
            // chkStiffCoef
            // 
            this.chkStiffCoef.AutoSize = true;
            this.chkStiffCoef.Enabled = false;
            this.chkStiffCoef.Location = new System.Drawing.Point(12, 43);
            this.chkStiffCoef.Name = "chkStiffCoef";
            this.chkStiffCoef.Size = new System.Drawing.Size(15, 14);
            this.chkStiffCoef.TabIndex = 3;
            this.chkStiffCoef.UseVisualStyleBackColor = true;
            // 
            // edtFreq
            // 
            this.edtFreq.Location = new System.Drawing.Point(152, 66);
            this.edtFreq.Name = "edtFreq";
            this.edtFreq.Size = new System.Drawing.Size(100, 21);
            this.edtFreq.TabIndex = 8;
            this.edtFreq.Text = "0";
            this.edtFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtFreq.TransValue = false;
            this.edtFreq.UnitType = 0;
            this.edtFreq.UnitValue = 0D;
            this.edtFreq.valueTypeDouble = true;
            this.edtFreq.TextChanged += new System.EventHandler(this.OnChangeEditFreqPeriod);
            // 
            // edtPeriod
            // 
            this.edtPeriod.Location = new System.Drawing.Point(152, 93);
            this.edtPeriod.Name = "edtPeriod";
            this.edtPeriod.Size = new System.Drawing.Size(100, 21);
            this.edtPeriod.TabIndex = 9;
            this.edtPeriod.Text = "0";
            this.edtPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtPeriod.TransValue = false;
            this.edtPeriod.UnitType = 0;
            this.edtPeriod.UnitValue = 0D;
            this.edtPeriod.valueTypeDouble = true;
            this.edtPeriod.TextChanged += new System.EventHandler(this.OnChangeEditFreqPeriod);
            // 
            // rdoFreq
            // 
            this.rdoFreq.AutoSize = true;
            this.rdoFreq.Checked = true;
            this.rdoFreq.Location = new System.Drawing.Point(12, 69);
            this.rdoFreq.Name = "rdoFreq";
            this.rdoFreq.Size = new System.Drawing.Size(90, 16);
            this.rdoFreq.TabIndex = 6;
            this.rdoFreq.TabStop = true;
            this.rdoFreq.Text = "주파수 [Hz]";
            this.rdoFreq.UseVisualStyleBackColor = true;
            this.rdoFreq.CheckedChanged += new System.EventHandler(this.OnChangeFreqPeriod);
            // 
            // rdoPeriod
            // 
            this.rdoPeriod.AutoSize = true;
            this.rdoPeriod.Location = new System.Drawing.Point(12, 97);
            this.rdoPeriod.Name = "rdoPeriod";
            this.rdoPeriod.Size = new System.Drawing.Size(84, 16);
            this.rdoPeriod.TabIndex = 7;
            this.rdoPeriod.TabStop = true;
            this.rdoPeriod.Text = "주기 [sec]";
            this.rdoPeriod.UseVisualStyleBackColor = true;
            this.rdoPeriod.CheckedChanged += new System.EventHandler(this.OnChangeFreqPeriod);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(7, 126);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(250, 2);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            // 
            // edtRatio
            // 
            this.edtRatio.Location = new System.Drawing.Point(152, 136);
            this.edtRatio.Name = "edtRatio";
            this.edtRatio.ReadOnly = true;
            this.edtRatio.Size = new System.Drawing.Size(100, 21);
            this.edtRatio.TabIndex = 12;
            this.edtRatio.Text = "0";
            this.edtRatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtRatio.TransValue = false;
            this.edtRatio.UnitType = 0;
            this.edtRatio.UnitValue = 0D;
            this.edtRatio.valueTypeDouble = true;
            // 
            // lblRatio
            // 
            this.lblRatio.AutoSize = true;
            this.lblRatio.Location = new System.Drawing.Point(12, 139);
            this.lblRatio.Name = "lblRatio";
            this.lblRatio.Size = new System.Drawing.Size(41, 12);
            this.lblRatio.TabIndex = 11;
            this.lblRatio.Text = "감쇠비";
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(7, 165);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(250, 2);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(178, 173);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 14;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.OnBtnClose);
            // 
            // DampingRatioForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(265, 204);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.lblRatio);
            this.Controls.Add(this.edtRatio);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.rdoPeriod);
            this.Controls.Add(this.rdoFreq);
            this.Controls.Add(this.edtPeriod);
            this.Controls.Add(this.edtFreq);
            this.Controls.Add(this.chkStiffCoef);
            this.Controls.Add(this.lblStiffCoef);
            this.Controls.Add(this.edtStiffCoef);
            this.Controls.Add(this.lblMassCoef);
            this.Controls.Add(this.edtMassCoef);
            this.Controls.Add(this.chkMassCoef);
            this.Name = "DampingRatioForm";
            this.Text = "감쇠비";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
