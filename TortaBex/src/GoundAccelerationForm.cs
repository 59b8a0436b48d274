/*
 * Shows a list of records read through db.dynaAdapter and an editor for the selected one. Each
 * list row shows the name of the THLC record that has the same key, and the key itself is kept as
 * decimal text in a second subitem. That subitem is not displayed, because the list has only one
 * column. On load, InitCtrls, InitList and Data2Dlg run in that order. The Add, Modify and Delete
 * buttons only send changes to the adapter. The list changes later, when notifyUpdate receives
 * _BUFFER_AFTER and UpdateBuffer replays the command buffer into InsertItem, DeleteItem or
 * ModifyItem. _data and _dataThlc are shared scratch buffers, and every adapter read overwrites
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using gdbAdapter;
using GTS2D_adp;

using MLib;

namespace TortaBex
{
    public partial class GoundAccelerationForm: SFormBase, DBUpdateConnector
    {
        /// <summary>
        /// Builds the designer controls first, then replaces their fixed captions with strings
        /// looked up by resource ID.
        /// </summary>
        public GoundAccelerationForm()
        {
            InitializeComponent();

            ApplyLanguage();
        }

        ~GoundAccelerationForm()
        {

        }

        /// <summary>
        /// Each caption comes from TM._LS by ID, and the X and Z groups share the same IDs for
        /// their matching labels.
        /// </summary>
        protected override void ApplyLanguage()
        {
            grpTHLC.Text = TM._LS("IDS_THLC");

            grpTHFC.Text = TM._LS("IDS_THFC");
            chkXDir.Text = TM._LS("IDS_XDIR");
            lblThfcX.Text = TM._LS("IDS_FUNCTION");
            lblScaleX.Text = TM._LS("IDS_SCALE_FACTOR");
            lblTimeX.Text = TM._LS("IDS_ARRIVAL_TIME");

            chkZDir.Text = TM._LS("IDS_ZDIR");
            lblTimeZ.Text = TM._LS("IDS_ARRIVAL_TIME");
            lblScaleZ.Text = TM._LS("IDS_SCALE_FACTOR");
            lblThfcZ.Text = TM._LS("IDS_FUNCTION");

            columnName.Text = TM._LS("IDS_NAME");
            btnClose.Text = TM._LS("IDS_CLOSE");
            btnDelete.Text = TM._LS("IDS_DEL");
            btnModify.Text = TM._LS("IDS_MODIFY");
            btnAdd.Text = TM._LS("IDS_ADD");
            this.Text = TM._LS("IDS_DYNA_GROUNDACCEL");
        }

        /// <summary>
        /// OnLoadForm calls this before InitList and Data2Dlg, so the combos and edit boxes are set
        /// up before Data2Dlg selects values in them. All four numeric edits get the _NONE unit
        /// type.
        /// </summary>
        public override void InitCtrls()
        {
            cmbThlc.Initialize();
            cmbThfcX.ChangeType(0);
            cmbThfcZ.ChangeType(0);

            edtScaleX.SetUnitType(D_UNITSYS._NONE);
            edtScaleZ.SetUnitType(D_UNITSYS._NONE);
            edtTimeX.SetUnitType(D_UNITSYS._NONE);
            edtTimeZ.SetUnitType(D_UNITSYS._NONE);
        }

        /// <summary>
        /// Reads the record for SelKey into _data. If that read fails, SelKey is reset to 0. Any
        /// SelKey below 1 then resets _data to its defaults, so the editor shows a blank record
        /// instead of stale values.
        /// </summary>
        public override void Data2Dlg()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            db.isConnectDB();

            uint id = this.SelKey;
            if (id > 0 && !db.dynaAdapter.GetThga(id, _data))
            {
                this.SelKey = 0;
            }
            if (this.SelKey < 1)
            {
                _data.Initialize();
            }

            //  X축
            if (cmbThfcX.Items.Count > 0)
            {
                // A stored function key of 0 shows the first combo entry. When the combo is empty,
                // the selection is left untouched.
                if (_data.XThfcK > 0)
                {
                    cmbThfcX.SetCurrentSelByKey(_data.XThfcK);
                }
                else
                {
                    cmbThfcX.SelectedIndex = 0;
                }
            }

            //  Z축
            if (cmbThfcZ.Items.Count > 0)
            {
                if (_data.ZThfcK > 0)
                {
                    cmbThfcZ.SetCurrentSelByKey(_data.ZThfcK);
                }
                else
                {
                    cmbThfcZ.SelectedIndex = 0;
                }
            }
            //  방향
            chkXDir.Checked = _data.bXDir;
            //  하중세트
            cmbThlc.SetCurrentSelByKey(this.SelKey);
            edtScaleX.SetValue(_data.dScaleFactorX);
            edtTimeX.SetValue(_data.dArrivalTimeX);
            chkZDir.Checked = _data.bZDir;
            edtScaleZ.SetValue(_data.dScaleFactorZ);
            edtTimeZ.SetValue(_data.dArrivalTimeZ);

            // Setting Checked from code does not raise the Click handlers, so the enable states
            // are applied here explicitly.
            OnChangedChkXDir();
            OnChangedChkZDir();
        }

        /// <summary>
        /// Copies every control into _data and takes SelKey from the load-set combo, so SelKey
        /// becomes the key that Add and Modify write under. It performs no checks and returns true
        /// in every case.
        /// </summary>
        public override bool Dlg2Data()
        {
            this.SelKey = cmbThlc.GetCurKey();

            _data.bXDir = chkXDir.Checked;
            _data.XThfcK = cmbThfcX.GetCurKey();
            _data.dScaleFactorX = edtScaleX.GetValue();
            _data.dArrivalTimeX = edtTimeX.GetValue();

            _data.bZDir = chkZDir.Checked;
            _data.ZThfcK = cmbThfcZ.GetCurKey();
            _data.dScaleFactorZ = edtScaleZ.GetValue();
            _data.dArrivalTimeZ = edtTimeZ.GetValue();

            return true;
        }

        /// <summary>
        /// Walks the first NCurrentBufferSize entries of the adapter's parallel UpdateCommand and
        /// UpdateKey arrays and handles only the THGA command codes. An empty buffer or a null
        /// adapter returns at once.
        /// </summary>
        private void UpdateBuffer()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (db == null)
                return;

            if (db.NCurrentBufferSize < 1)
            {
                return;
            }

            int nCmd = 0;
            uint _key = 0;
            uint oldKey = 0;
            for (int i = 0; i < db.NCurrentBufferSize; i++)
            {
                nCmd = db.UpdateCommand[i];
                _key = (uint)db.UpdateKey[i];
                
                if (nCmd == D_CMD.THGA_ADD)
                {
                    this.InsertItem(_key);
                }
                else if (nCmd == D_CMD.THGA_DEL)
                {
                    this.DeleteItem(_key);
                }
                else if (nCmd == D_CMD.THGA_MFS)
                {
                    // A modify arrives as an MFD entry carrying one key followed by an MFS entry
                    // carrying the other, so oldKey must be kept across iterations; an MFS with no
                    // preceding MFD passes 0 as the first argument.
                    this.ModifyItem(oldKey, _key);
                    // Clearing the pair here keeps a later MFS that has no matching MFD from
                    // reusing an earlier key.
                    oldKey = 0;
                }
                else if (nCmd == D_CMD.THGA_MFD)
                {
                    oldKey = _key;
                }
            }
        }

        /// <summary>
        /// Shared scratch record. InitList, InsertItem and ModifyItem also read into it, so its
        /// contents reflect whichever record was read last, not necessarily the one being edited.
        /// </summary>
        private gdbAdapter.T_THGA_CS _data = new gdbAdapter.T_THGA_CS();
        private gdbAdapter.T_THLC_CS _dataThlc = new gdbAdapter.T_THLC_CS();
        
        /// <summary>
        /// Adds one row per key without clearing lstThga. For each key, it reads the THLC record
        /// with the same key to get the row text. The key text in subitem 1 is what DeleteItem and
        /// ModifyItem parse back.
        /// </summary>
        private void InitList()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            db.isConnectDB();

            UInt32[] pKeyList;
            int nKeySize = db.dynaAdapter.GetThgaKeyList(out pKeyList);
            if (nKeySize <= 0)
            {
                return;
            }

            ListViewItem lstItem = new ListViewItem();
            foreach (uint key in pKeyList)
            {
                _data.Initialize();
                db.dynaAdapter.GetThga(key, _data);
                db.dynaAdapter.GetThlc(key, _dataThlc);

                lstItem = new ListViewItem();
                lstItem.Text = _dataThlc.strName;
                lstItem.SubItems.Add(key.ToString());
                lstThga.Items.Add(lstItem);
            }
        }

        /// <summary>
        /// Appends a row only if both the THGA and THLC reads for the key succeed, then scrolls to
        /// the new last row.
        /// </summary>
        private void InsertItem(uint key)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
            {
                return;
            }

            if (!db.dynaAdapter.GetThga(key, _data))
            {
                return;
            }

            if (!db.dynaAdapter.GetThlc(key, _dataThlc))
            {
                return;
            }

            ListViewItem lstItem = new ListViewItem();
            lstItem.Text = _dataThlc.strName;
            lstItem.SubItems.Add(key.ToString());
            lstThga.Items.Add(lstItem);

            lstThga.EnsureVisible(lstThga.Items[lstThga.Items.Count - 1].Index);
        }

        /// <summary>
        /// Collects every row whose parsed key matches, then removes them from the highest index
        /// down so the lower indexes stay valid. For example, with matches at 1 and 3, row 3 is
        /// removed before row 1.
        /// </summary>
        private void DeleteItem(uint key)
        {
            int nSel = lstThga.Items.Count;
            if (nSel < 1)
            {
                return;
            }

            List<int> lItems = new List<int>();

            uint _key = 0;
            for (int i = 0; i < lstThga.Items.Count; i++)
            {
                if (UInt32.TryParse(lstThga.Items[i].SubItems[1].Text, out _key) && key == _key)
                {
                    lItems.Add(i);
                }
            }

            lItems.Sort();
            for (int i = lItems.Count - 1; i >= 0; i--)
            {
                lstThga.Items.RemoveAt(lItems[i]);
            }
            lstThga.Update();

            // The flag makes OnSelchangeLstThga ignore the events raised while every row is
            // deselected.
            _isListChanging = true;
            foreach (ListViewItem lstItem in lstThga.Items)
            {
                lstItem.Selected = false;
            }
            _isListChanging = false;

            // Reselects the row that moved into the first removed position, or the last row. For
            // example, deleting index 2 of 5 leaves 4 rows, and since 2 < 3, index 2 is chosen.
            // Deleting index 4 gives 4 < 3 false, so index 3 is chosen.
            int selItem = -1;
            if (lItems.Count > 0 && lstThga.Items.Count > 0)
            {
                if (lItems[0] < lstThga.Items.Count - 1)
                {
                    selItem = lItems[0];
                }
                else
                {
                    selItem = lstThga.Items.Count - 1;
                }
            }
            // The flag is already cleared here, so this selection runs the selection handler,
            // which reloads the editor for the new row.
            if (selItem >= 0)
            {
                lstThga.Items[selItem].Selected = true;
                lstThga.EnsureVisible(selItem);
            }
        }

        /// <summary>
        /// Every row whose key equals oldKey gets the name and key of newKey. If either read for
        /// newKey fails, that row keeps its old text.
        /// </summary>
        private void ModifyItem(uint oldKey, uint newKey)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
            {
                return;
            }

            uint _key = 0;
            for (int i = 0; i < lstThga.Items.Count; i++)
            {
                if (UInt32.TryParse(lstThga.Items[i].SubItems[1].Text, out _key) && oldKey == _key)
                {
                    if (!db.dynaAdapter.GetThga(newKey, this._data))
                    {
                        continue;
                    }

                    if (!db.dynaAdapter.GetThlc(newKey, this._dataThlc))
                    {
                        continue;
                    }

                    lstThga.Items[i].Text = _dataThlc.strName;
                    lstThga.Items[i].SubItems[1].Text = newKey.ToString();
                    lstThga.EnsureVisible(i);
                }
            }
            lstThga.Update();
        }

        /// <summary>
        /// Holds the key of the record being edited, and also serves as the load-set key. Data2Dlg
        /// selects cmbThlc by it, and Dlg2Data sets it from cmbThlc. A value of 0 means no record.
        /// </summary>
        public uint SelKey
        {
            get { return _selKey; }
            set { _selKey = value; }
        }
        private uint _selKey = 0;
        private bool _isListChanging = false;       //  리스트 선택변경 여부 플래그

        /// <summary>
        /// Enables or disables the X group to match its check box. The check box itself stays
        /// enabled so it can be checked again.
        /// </summary>
        private void OnChangedChkXDir()
        {
            bool bEnabled = this.chkXDir.Checked;
            
            this.lblThfcX.Enabled = bEnabled;
            this.cmbThfcX.Enabled = bEnabled;
            this.btnThfcX.Enabled = bEnabled;
            this.lblScaleX.Enabled = bEnabled;
            this.edtScaleX.Enabled = bEnabled;
            this.lblTimeSecX.Enabled = bEnabled;
            this.lblTimeX.Enabled = bEnabled;
            this.edtTimeX.Enabled = bEnabled;
        }

        private void OnChangedChkZDir()
        {
            bool bEnabled = this.chkZDir.Checked;

            this.lblThfcZ.Enabled = bEnabled;
            this.cmbThfcZ.Enabled = bEnabled;
            this.btnThfcZ.Enabled = bEnabled;
            this.lblScaleZ.Enabled = bEnabled;
            this.edtScaleZ.Enabled = bEnabled;
            this.lblTimeSecZ.Enabled = bEnabled;
            this.lblTimeZ.Enabled = bEnabled;
            this.edtTimeZ.Enabled = bEnabled;
        }

        /// <summary>
        /// Registration with NotifyCtrl follows the window handle, connecting once the handle
        /// exists and disconnecting when it is destroyed.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            NotifyCtrl.connect(this);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            NotifyCtrl.disconnect(this);
        }

        /// <summary>
        /// Reacts only to the _BUFFER_AFTER hint, which is the point where the adapter's command
        /// buffer is replayed into the list.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint != D_UPDATE._BUFFER_AFTER)
                return;

            this.UpdateBuffer();
        }

        /// <summary>
        /// The order is required, because Data2Dlg selects entries in controls prepared by
        /// InitCtrls.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            this.InitCtrls();
            this.InitList();
            this.Data2Dlg();
        }

        /// <summary>
        /// Writes _data under SelKey. The new row appears only when the THGA_ADD notification
        /// reaches UpdateBuffer.
        /// </summary>
        private void OnClickBtnAdd(object sender, EventArgs e)
        {
            if (!this.Dlg2Data())
                return;

            DBAdapter db = DBAdapter.GetDocPoint();
            db.isConnectDB();

            db.dynaAdapter.AddThga(this.SelKey, _data);
        }

        /// <summary>
        /// Looks up the old key from the selected row's display name through GetThlcKey, not from
        /// the key subitem. It passes that key and the current SelKey as the old and new keys.
        /// </summary>
        private void OnClickBtnModify(object sender, EventArgs e)
        {
            if (lstThga.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_LIST_ERROR_NOITEM"), DBAdapter.GetProductName());
                return;
            }

            if (!this.Dlg2Data())
                return;

            DBAdapter db = DBAdapter.GetDocPoint();
            db.isConnectDB();

            uint key = db.dynaAdapter.GetThlcKey(lstThga.SelectedItems[0].Text);
            db.dynaAdapter.ModifyThga(key, this.SelKey, _data);
        }

        /// <summary>
        /// Keys below 1 from GetThlcKey are skipped. The rows are removed later, through the
        /// THGA_DEL notification.
        /// </summary>
        private void OnClickBtnDelete(object sender, EventArgs e)
        {
            if (lstThga.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_LIST_ERROR_NOITEM"), DBAdapter.GetProductName());
                return;
            }

            DBAdapter db = DBAdapter.GetDocPoint();
            db.isConnectDB();

            List<uint> lSelName = new List<uint>();
            foreach (ListViewItem lstItem in lstThga.SelectedItems)
            {
                uint key = db.dynaAdapter.GetThlcKey(lstItem.Text);
                if (key >= 1)
                {
                    lSelName.Add(key);
                }
            }
            db.dynaAdapter.DelThga(lSelName.ToArray());
        }

        private void OnClickBtnClose(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Ignores events raised during DeleteItem's deselection loop and events that leave nothing
        /// selected. Otherwise it makes the selected row's key current and reloads the editor.
        /// </summary>
        private void OnSelchangeLstThga(object sender, EventArgs e)
        {
            if (_isListChanging)
            {
                return;
            }
            if (lstThga.SelectedItems.Count == 0)
            {
                return;
            }

            DBAdapter db = DBAdapter.GetDocPoint();
            db.isConnectDB();

            this.SelKey = db.dynaAdapter.GetThlcKey(lstThga.SelectedItems[0].Text);
            this.Data2Dlg();
        }

        /// <summary>
        /// Opens THLoadSetForm modally, owned by this form.
        /// </summary>
        private void OnClickBtnThlc(object sender, EventArgs e)
        {
            THLoadSetForm dlg = new THLoadSetForm();
            dlg.SetInitPos(MFormBaseInitPos._PARENT_CENTER, 0, 0, false);
            dlg.ShowDialog(this);
        }

        /// <summary>
        /// Both X and Z function buttons share this handler and open THFunctionForm modally.
        /// </summary>
        private void OnClickBtnThfc(object sender, EventArgs e)
        {
            THFunctionForm dlg = new THFunctionForm();
            dlg.SetInitPos(MFormBaseInitPos._PARENT_CENTER, 0, 0, false);
            dlg.ShowDialog(this);
        }

        /// <summary>
        /// Runs only on user clicks, keeping the X group's enable state in step with its check box.
        /// </summary>
        private void OnClickedChkXDir(object sender, EventArgs e)
        {
            this.OnChangedChkXDir();
        }

        private void OnClickedChkZDir(object sender, EventArgs e)
        {
            this.OnChangedChkZDir();
        }

        /// <summary>
        /// Forwards the help request to the main form only when the database is connected and a
        /// main form exists.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (db.isConnectDB())
            {
                FormMainBase formMain = db.CtrlManager.FormMain;
                if (formMain != null)
                {
                    formMain.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }
    }
}
