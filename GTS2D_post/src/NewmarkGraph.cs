/*
 * Lets the user pick an analysis case and a result step, then opens either a Newmark chart or a
 * result table for that pair. Choosing a case reloads the step combo and looks up the earthquake
 * type again. Only type EQ_POSITIVE_NEGATIVE enables the direction buttons, and any selection
 * change resets the direction to positive. The handlers share the key, type and direction fields
 * and update them in a fixed order. Before opening anything, the draw button checks that every
 * PBcgr record of the step has a nonzero nNewmarkType.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace GTS2D_post
{
    public partial class NewmarkGraph : SFormBase
    {
        /// <summary>
        /// 0 means nothing is selected, which the checks against values below 1 rely on.
        /// </summary>
        private uint _CurPOsifK = 0;
        private uint _CurPLsifK = 0;
        private uint _CurPostType = 0;
        private bool _bTableType = false;
        private bool _bPositive = true;
        private const int EQ_POSITIVE_NEGATIVE = 4;
        /// <summary>
        /// Reset to 0 before each lookup, so a failed lookup leaves the direction buttons disabled.
        /// </summary>
        private int _EarthquakeType = 0;

        /// <summary>
        /// Setting it re-runs ApplyLanguage, so the texts match the mode. It also decides which
        /// branch btnRedraw_Click takes.
        /// </summary>
        public bool TableType
        {
            set { _bTableType = value; ApplyLanguage(); }
            get { return _bTableType; }
        }

        /// <summary>
        /// InitializeComponent must run first because InitializeUserComponent adds the combos into
        /// its group boxes. If no step is selected yet, the earthquake type stays 0 and the
        /// direction buttons start disabled.
        /// </summary>
        public NewmarkGraph()
        {
            this.InitializeComponent();
            this.InitializeUserComponent();
            this.ApplyLanguage();
            this.SetEarthquakeType();
            this.UpdateEqDirUI();
        }

        /// <summary>
        /// Puts the combos in a new components container, so the designer's Dispose releases them
        /// with the form.
        /// </summary>
        public void InitializeUserComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmbPOsif = new GTS2D_adp.POsifComboBox(this.components);
            this.cmbPLsif = new GTS2D_adp.PLsifComboBox(this.components);
            this.cmbPOsif.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.cmbPOsif.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPOsif.FormattingEnabled = true;
            this.cmbPOsif.IsMeasuring = true;
            this.cmbPOsif.Location = new Point(6, 19);
            this.cmbPOsif.Name = "cmbPOsif";
            this.cmbPOsif.Size = new Size(227, 20);
            this.cmbPOsif.TabIndex = 4;
            this.cmbPOsif.SelectedIndexChanged += new System.EventHandler(this.cmbPOsif_SelectedIndexChanged);
            this.cmbPLsif.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.cmbPLsif.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPLsif.FormattingEnabled = true;
            this.cmbPLsif.IsMeasuring = true;
            this.cmbPLsif.Location = new Point(6, 20);
            this.cmbPLsif.Name = "cmbPLsif";
            this.cmbPLsif.POsifK = (uint)0;
            this.cmbPLsif.Size = new Size(227, 20);
            this.cmbPLsif.TabIndex = 5;
            this.cmbPLsif.SelectedIndexChanged += new System.EventHandler(this.cmbPLsif_SelectedIndexChanged);
            this.grpAnal.SuspendLayout();
            this.grpStage.SuspendLayout();
            this.SuspendLayout();
            this.grpAnal.Controls.Add(this.cmbPOsif);
            this.grpStage.Controls.Add(this.cmbPLsif);
            this.grpAnal.ResumeLayout(false);
            this.grpStage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The button and the title depend on TableType; the other texts are the same in both
        /// modes.
        /// </summary>
        protected override void ApplyLanguage()
        {
            this.grpAnal.Text = TM._LS("해석케이스", "IDS_ANALCASE");
            this.grpStage.Text = TM._LS("결과스텝", "IDS_SWX_RESULT_STEP");
            this.btnCancel.Text = TM._LS("닫기", "IDS_CLOSE");
            this.grpEqDir.Text = TM._LS("지진동 방향 설정", "IDS_CMD_NEWMARK_EQ_DIR");
            this.rdoPositive.Text = TM._LS("정(+)", "IDS_CMD_NEWMARK_PLUS");
            this.rdoNegative.Text = TM._LS("부(-)", "IDS_CMD_NEWMARK_MINUS");
            if(!_bTableType)
            {
                this.btnRedraw.Text = TM._LS("그리기", "IDS_DRAW");
                this.Text = TM._LS("Newmark 계산 그래프", "IDS_SWX_NEWMARK_RESULT_GRAPH");
                return;
            }

            this.btnRedraw.Text = TM._LS("확인", "IDS_OK");
            this.Text = TM._LS("Newmark 표 결과", "IDS_SWX_NEWMARK_TABLE_CATEGORY");
        }

        /// <summary>
        /// If no case is selected, the database is not connected or the read fails, the previous
        /// key and type are kept.
        /// </summary>
        private void UpdatePOsif()
        {
            uint curKey = cmbPOsif.GetCurSelKey();
            if (curKey < 1) return;
            DBAdapter DBAdapter = DBAdapter.GetDocPoint();
            if (!DBAdapter.isConnectDB()) return;
            T_POSIF_CS tPOsif = new T_POSIF_CS();
            if (DBAdapter.postAdapter.GetPOsif(curKey, tPOsif)) 
            {
                _CurPOsifK  = curKey;
                _CurPostType = tPOsif.nAnalType;
            }
        }

        /// <summary>
        /// Points the step combo at the selected case, then reads back whichever step it now
        /// selects.
        /// </summary>
        private void UpdatePLsif()
        {
            cmbPLsif.BeginUpdate();
            cmbPLsif.POsifK = cmbPOsif.GetCurSelKey();
            cmbPLsif.EndUpdate();
            _CurPLsifK = cmbPLsif.GetCurSelKey();
        }

        /// <summary>
        /// Returns false if no step is set, there is no connection, there are no PBcgr keys, or any
        /// record fails to load or has nNewmarkType 0. The first failure ends the check.
        /// </summary>
        private bool CheckType()
        {
            if (_CurPLsifK < 1) return false;
            DBAdapter DBAdapter = DBAdapter.GetDocPoint();
            if (!DBAdapter.isConnectDB()) return false;
            uint[] listPBcgr;
            if (DBAdapter.postAdapter.GetPBcgrKeyListByPLsifK(_CurPLsifK, out listPBcgr) < 1) return false;
            T_PBCGR_CS tPbcgr = new T_PBCGR_CS();
            foreach(uint uPbcgr in listPBcgr)
            {
                if (!DBAdapter.postAdapter.GetPBcgr(uPbcgr, tPbcgr)) return false;
                else if (tPbcgr.nNewmarkType == 0) return false;
            }
            return true;
        }

        /// <summary>
        /// Maps the case to a control key, loads its T_ACTL_SNEW_CS record and returns true only
        /// when nEqDir is EQ_POSITIVE_NEGATIVE.
        /// </summary>
        private bool CheckPositiveNNegative()
        {

            DBAdapter DBAdapter = DBAdapter.GetDocPoint();
            if (!DBAdapter.isConnectDB()) return false;
            uint actlK = 0;
            T_ACAS_CS acasK = new T_ACAS_CS();
            T_ACTL_SNEW_CS actlSnew = new T_ACTL_SNEW_CS();
            if (!DBAdapter.postAdapter.GetAcasKByPOsifK(_CurPOsifK, ref actlK)) return false;
            if (!DBAdapter.stagAdapter.GetActlSnew(actlK, actlSnew)) return false;
            else if (actlSnew.nEqDir != EQ_POSITIVE_NEGATIVE) return false;////양부이면  4:EQ_POSITIVE_NEGATIVE
            return true;
        }

        /// <summary>
        /// Needs both keys, so it runs after the case and the step are updated.
        /// </summary>
        void SetEarthquakeType()
        {
            _EarthquakeType = 0;
            if (_CurPLsifK > 0)
            {
                DBAdapter DBAdapter = DBAdapter.GetDocPoint();
                if (!DBAdapter.isConnectDB()) return;
                _EarthquakeType = DBAdapter.postAdapter.EarthquakeType(_CurPOsifK, _CurPLsifK);              
            }
        }

        /// <summary>
        /// Selecting positive first drops any earlier negative choice. The final UpdateEqDir keeps
        /// _bPositive in step even when Checked was already true and no event fired.
        /// </summary>
        void UpdateEqDirUI()
        {            
            this.rdoPositive.Checked = true;
            if (_EarthquakeType == EQ_POSITIVE_NEGATIVE)
            {                
                this.rdoPositive.Enabled = true;
                this.rdoNegative.Enabled = true;                
            }
            else
            {                
                this.rdoPositive.Enabled = false;
                this.rdoNegative.Enabled = false;                
            }
            UpdateEqDir();
        }

        /// <summary>
        /// Both radio buttons call this, so it reads the positive button's state rather than the
        /// sender.
        /// </summary>
        void UpdateEqDir()
        {
            if (this.rdoPositive.Checked)
                _bPositive = true;
            else
                _bPositive = false;
        }

        /// <summary>
        /// In graph mode the chart opens modally and this dialog stays open. In table mode a
        /// positive direction uses NewmarkResultTable, a negative one uses NewmarkResultMinTable,
        /// and then this dialog closes.
        /// </summary>
        private void btnRedraw_Click(object sender, EventArgs e)
        {
            if (CheckType()==false)
            {
                MessageBox.Show(TM._LS("Newmark, Nexco 타입만 실행 할 수 있습니다.", "IDS_SWX_NO_NEWMARK_TYPE"), DBAdapter.GetProductName());
                return;
            }

            if(_bTableType == false)
            {
                NewmarkGraphSubForm Form = new NewmarkGraphSubForm();
                Form.SetInitPos(MLib.MFormBaseInitPos.BottomCenter);
                Form.POsifKey = _CurPOsifK;
                Form.PLsifKey = _CurPLsifK;
                Form.Positive = _bPositive;
                Form.UpdateChart();
                Form.ShowDialog(this);
            }
            else
            {
                if (_bPositive)
                {
                    NewmarkResultTable Form = new NewmarkResultTable();
                    Form.CurPOsifK = _CurPOsifK;
                    Form.CurPLsifK = _CurPLsifK;
                    Form.Positive = _bPositive;
                    Form.ShowTable();
                }
                else
                {
                    NewmarkResultMinTable Form = new NewmarkResultMinTable();
                    Form.CurPOsifK = _CurPOsifK;
                    Form.CurPLsifK = _CurPLsifK;
                    Form.Positive = _bPositive;
                    Form.ShowTable();
                }
                this.Close();
            }
        }

        /// <summary>
        /// The case key must be updated before UpdatePLsif reads it, and both keys before the type
        /// lookup.
        /// </summary>
        private void cmbPOsif_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdatePOsif();
            UpdatePLsif();
            SetEarthquakeType();
            UpdateEqDirUI();
        }

        /// <summary>
        /// The case is unchanged, so only the step key is read again.
        /// </summary>
        private void cmbPLsif_SelectedIndexChanged(object sender, EventArgs e)
        {
            _CurPLsifK = cmbPLsif.GetCurSelKey();
            SetEarthquakeType();
            UpdateEqDirUI();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void rdoPositive_CheckedChanged(object sender, EventArgs e)
        {
            UpdateEqDir();
        }
    }
}
