/*
 * Lets the user edit one dynamic surface load record held in _data and apply it to the selected
 * edges or 1D elements through the document's dynamic adapter. On Load, InitCtrls fills the lists
 * and Data2Dlg copies _data into the controls. The Add, Replace and Delete buttons first call
 * Dlg2Data to copy the controls back into _data, then collect the selected keys from grpSelect,
 * split edge selections into element keys and side indices, and pass the results to the adapter.
 * Changing the function combo looks up that function's record and shows its load type.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using gdbAdapter;

namespace TortaBex
{
    /// <summary>
    /// 면하중정보 편집
    /// </summary>
    public partial class DynamicSurfaceLoadForm : GTS2D_adp.SFormBase
    {
        /// <summary>
        /// Shared by Data2Dlg and Dlg2Data, and passed as-is to AddThsf, ReplaceThsf and DelThsf,
        /// so it must be refreshed by Dlg2Data before each of those calls.
        /// </summary>
        private gdbAdapter.T_THSF_CS _data = new gdbAdapter.T_THSF_CS();
        /// <summary>
        /// Scratch record that GetThfc fills in ChangeThfcDataType; only its nThlcDataType is read
        /// here.
        /// </summary>
        private gdbAdapter.T_THFC_CS _dataThfc = new gdbAdapter.T_THFC_CS();

        public DynamicSurfaceLoadForm()
        {
            InitializeComponent();

            // Runs after InitializeComponent so the localized texts replace the designer's default
            // captions.
            ApplyLanguage();
        }

        protected override void ApplyLanguage()
        {
            this.grpThlc.Text = GTS2D_adp.TM._LS("IDS_THLC");
            this.grpData.Text = GTS2D_adp.TM._LS("IDS_DYNA_FUNCTIONDIR");
            this.lblScale.Text = GTS2D_adp.TM._LS("IDS_SCALE_FACTOR");
            this.lblTime.Text = GTS2D_adp.TM._LS("IDS_ARRIVAL_TIME");
            this.lblDir.Text = GTS2D_adp.TM._LS("IDS_DIRECTION");
            this.txtLoadType.Text = GTS2D_adp.TM._LS("IDS_LOADTYPE");
            this.lblLoadtype.Text = GTS2D_adp.TM._LS("IDS_LOADTYPE");
            this.lblThfc.Text = GTS2D_adp.TM._LS("IDS_FUNCTION");
            this.btnClose.Text = GTS2D_adp.TM._LS("IDS_CLOSE");
            this.btnAdd.Text = GTS2D_adp.TM._LS("IDS_ADD");
            this.btnReplace.Text = GTS2D_adp.TM._LS("IDS_MODIFY");
            this.btnDelete.Text = GTS2D_adp.TM._LS("IDS_DEL");

            this.Text = GTS2D_adp.TM._LS("IDS_DYNA_SURFACELOAD");
        }

        /// <summary>
        /// The item order fixes what nDirection means: index 0 is the normal direction, 1 is global
        /// X, 2 is global Z. This must run before Data2Dlg, which selects items by index and key.
        /// </summary>
        public override void InitCtrls()
        {
            cmbDir.Items.Clear();
            cmbDir.Items.AddRange(new object[] {
            GTS2D_adp.TM._LS("IDS_DIRECTION_NORMAL"),
            GTS2D_adp.TM._LS("IDS_GLOBAL_X"),
            GTS2D_adp.TM._LS("IDS_GLOBAL_Z")});

            this.cmbThlc.Initialize();
            this.cmbThfc.ChangeType((int)gdbAdapter.GTF_TABLE_THt.GTF_HIST_FUNC);
            this.edtTime.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            this.edtScale.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
        }

        public override void Data2Dlg()
        {
            this.cmbThlc.SetCurrentSelByKey(_data.ThlcK);
            this.cmbThfc.SetCurrentSelByKey(_data.ThfcK);

            // nDirection is used directly as the list index, so it must be -1 or 0 to 2. WinForms
            // throws on any other value.
            this.cmbDir.SelectedIndex = _data.nDirection;
            this.edtTime.SetValue(_data.dArrivalTime);
            this.edtScale.SetValue(_data.dScaleFactor);

            // Index into grpSelect's type list, where the designer added _EDGE first and _1D_ELEM
            // second, so 0 means edge and 1 means 1D element.
            this.grpSelect.SelectedIndex = _data.nObjectType;
        }

        public override bool Dlg2Data()
        {
            _data.ThlcK = this.cmbThlc.GetCurKey();

            // Inverse of the mapping in Data2Dlg. Any type other than _EDGE is stored as 1.
            _data.nObjectType = grpSelect.SelectedType == GTS2D_adp.SelectType._EDGE ? 0 : 1;

            _data.ThfcK = this.cmbThfc.GetCurKey();
            _data.nDirection = this.cmbDir.SelectedIndex;
            _data.dArrivalTime = this.edtTime.GetValue();
            _data.dScaleFactor = this.edtScale.GetValue();

            // Performs no validation and returns true in every case.
            return true;
        }

        private void ChangeThfcDataType()
        {
            GTS2D_adp.DBAdapter adapter = GTS2D_adp.DBAdapter.GetDocPoint();

            // If the lookup fails, the load-type label keeps its previous text.
            if(adapter.dynaAdapter.GetThfc(this.cmbThfc.GetCurKey(), this._dataThfc))
            {
                string strType = string.Empty;

                switch(this._dataThfc.nThlcDataType)
                {
                    case (int)gdbAdapter.D_THLCSELECT._THf_Force: strType = "Force"; break;
                    case (int)gdbAdapter.D_THLCSELECT._THf_Moment: strType = "Moment"; break;
                    // Any data type other than Force or Moment, including the combined case, gets
                    // the localized combined label.
                    default: strType = GTS2D_adp.TM._LS("IDS_DYNA_NODALLOAD_TYPE"); break; //Force&Moment
                }

                this.txtLoadType.Text = strType;
            }
        }

        #region Events
        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
            Data2Dlg();
        }

        private void OnSelchangeCmbThfc(object sender, EventArgs e)
        {
            ChangeThfcDataType();
        }

        private void OnClickBtnThlc(object sender, EventArgs e)
        {
            THLoadSetForm form = new THLoadSetForm();

            form.SetInitPos(MLib.MFormBaseInitPos._PARENT_CENTER, 0, 0, false);
            // Opens modally with this form as owner and returns only after the user closes it.
            form.ShowDialog(this);
        }

        private void OnClickBtnThfc(object sender, EventArgs e)
        {
            THFunctionForm form = new THFunctionForm();

            form.SetInitPos(MLib.MFormBaseInitPos._PARENT_CENTER, 0, 0, false);
            form.ShowDialog(this);
        }

        private void OnClickBtnAdd(object sender, EventArgs e)
        {
            if (!Dlg2Data())
                return;

            List<uint> keyList = grpSelect.GetSelectedKeyList();

            List<int> sideList = new List<int>();

            // An empty selection shows a message, and nothing is sent to the adapter.
            if (keyList.Count < 1)
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_ERROR_NOITEM"), GTS2D_adp.DBAdapter.GetProductName()); return;
            }

            // 요소인경우 key, side 구분
            if(this._data.nObjectType == 0)
            {
                List<uint> eleList = new List<uint>();
                Dictionary<uint, GTS2D_adp.EdgeSide> edgeDic = grpSelect.GetSelectedEdgeDictionary();

                // Fills eleList and sideList from the selected keys and the edge dictionary.
                // keyList is then replaced by eleList, so the adapter gets element keys together
                // with sides. For 1D element selections, sideList stays empty.
                GTS2D_adp.EdgeSide.GetMatchedKeySideArray(keyList, edgeDic, eleList, sideList);

                keyList = eleList;
            }

            GTS2D_adp.DBAdapter adapter = GTS2D_adp.DBAdapter.GetDocPoint();
            adapter.dynaAdapter.AddThsf(this._data, keyList, sideList);
        }

        private void OnClickBtnReplace(object sender, EventArgs e)
        {
            if (!Dlg2Data())
                return;

            List<uint> keyList = grpSelect.GetSelectedKeyList();

            List<int> sideList = new List<int>();

            if (keyList.Count < 1)
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_ERROR_NOITEM"), GTS2D_adp.DBAdapter.GetProductName()); return;
            }

            // 요소인경우 key, side 구분
            if (this._data.nObjectType == 0)
            {
                List<uint> eleList = new List<uint>();
                Dictionary<uint, GTS2D_adp.EdgeSide> edgeDic = grpSelect.GetSelectedEdgeDictionary();

                GTS2D_adp.EdgeSide.GetMatchedKeySideArray(keyList, edgeDic, eleList, sideList);

                keyList = eleList;
            }

            GTS2D_adp.DBAdapter adapter = GTS2D_adp.DBAdapter.GetDocPoint();
            // Same key and side preparation as Add; only the adapter call differs.
            adapter.dynaAdapter.ReplaceThsf(this._data, keyList, sideList);
        }

        private void OnClickBtnDelete(object sender, EventArgs e)
        {
            // Dlg2Data still runs so that _data carries the current load set and settings. Unlike
            // Add and Replace, the keys are passed without any side split.
            if (!Dlg2Data())
                return;

            List<uint> keyList = grpSelect.GetSelectedKeyList();

            if (keyList.Count < 1)
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_ERROR_NOITEM"), GTS2D_adp.DBAdapter.GetProductName()); return;
            }

            GTS2D_adp.DBAdapter adapter = GTS2D_adp.DBAdapter.GetDocPoint();
            adapter.dynaAdapter.DelThsf(this._data, keyList);
        }

        private void OnClickBtnClose(object sender, EventArgs e)
        {
            // Add, Replace and Delete write to the adapter immediately, so this Cancel result does
            // not undo them.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            GTS2D_adp.DBAdapter docAdapter = GTS2D_adp.DBAdapter.GetDocPoint();

            // Help is routed only while a database is connected. The direct cast throws if
            // FormMain is some other type, and the null check covers only a missing main form.
            if (docAdapter.isConnectDB())
            {
                GTS2D_adp.FormMainBase form = (GTS2D_adp.FormMainBase)docAdapter.CtrlManager.FormMain;

                if (form != null)
                    form.ExecuteOnlineHelp(sender, hlpevent);
            }
        }
        #endregion
    }
}
