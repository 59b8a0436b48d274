/*
 * Lists boundary-set records from the shared DBAdapter in a combo box and keeps the list in step
 * with database edits. When the window handle is created, the control registers with NotifyCtrl
 * and, outside design time, calls Initialize. Initialize loads every key and then sets the text to
 * the result of GetNewBndrSet. Later _BUFFER_AFTER notices run UpdateBuffer, which replays the
 * adapter's pending add, modify and delete commands. One T_BSET_CS instance is reused for every
 * fetch.
 */
using System.Windows.Forms;
using MLib;
using gdbAdapter;

namespace GTS2D_adp
{
    public class BndrSetComboBox : MComboBoxStrNDataEx, DBUpdateConnector
    {
        #region componenets
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created by the first Initialize call and then reused as the output buffer for every
        /// GetBset lookup.
        /// </summary>
        T_BSET_CS _bsetD = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        public BndrSetComboBox()
            :base()
        {
            InitializeComponent();
        }
        public BndrSetComboBox(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();
        }

        ~BndrSetComboBox()
        {
        }

        public void Initialize()
        {
            if (_bsetD == null)
                _bsetD = new T_BSET_CS();

            DBAdapter _adp = DBAdapter.GetDocPoint();

            base.ResetItem();
            uint[] aKey;
            int nCnt = _adp.bndrAdapter.GetBsetKeyList(out aKey);
            // With no keys the list stays empty, yet the text is still set the same way as after a
            // full load.
            if (nCnt < 1)
            {
                this.Text = _adp.bndrAdapter.GetNewBndrSet();
                return;
            }

            foreach (uint key in aKey)
            {
                if (!_adp.bndrAdapter.GetBset(key, _bsetD))
                    continue;
                base.AddItem(key, _bsetD.strName);                
            }
            // The text is set after the items are added, so the box shows the result of
            // GetNewBndrSet rather than any listed name.
            this.Text = _adp.bndrAdapter.GetNewBndrSet();
        }

    
        public void UpdateBuffer()
        {
            DBAdapter _adp = DBAdapter.GetDocPoint();

            int nCurrentIndex = _adp.NCurrentBufferSize;
            if (nCurrentIndex < 1)
                return;

            int nBufferIndex = nCurrentIndex;

            int nCmdSize = _adp.UpdateCommand.Count;
            int nBufferIndexCmd = nCurrentIndex;

            int nBufferIndexKey = _adp.UpdateKey.Count;
            int nKeySize = _adp.UpdateKey.Count;
            int nCmdSize2 = _adp.UpdateCommand.Count;

            // Saved so the same entry can be reselected by string once the items are rebuilt;
            // unlike the ACAS and THRD combos, an add never replaces an empty text here.
            string curName = this.Text;
            string strMaxChar = "";
            uint Key = 0;
            bool bUpdate = false;
            for (int nUpdate = 0; nUpdate < nCurrentIndex; nUpdate++)
            {
                int nCmd = _adp.UpdateCommand[nUpdate];
                if (nCmd == D_CMD.BSET_ADD)
                {
                    Key = (uint)_adp.UpdateKey[nUpdate];
                    if (!_adp.bndrAdapter.GetBset(Key, _bsetD))
                        continue;
                    base.AddItem((uint)_adp.UpdateKey[nUpdate], _bsetD.strName);

                    strMaxChar = _bsetD.strName.Length > strMaxChar.Length ? _bsetD.strName : strMaxChar;

                    bUpdate = true;
                }
                else if (nCmd == D_CMD.BSET_MFD)
                {
                    // No filter applies to boundary sets: a modify renames the item with the
                    // matching key, and a delete removes its key without first checking that it is
                    // listed.
                    if (!_adp.bndrAdapter.GetBset((uint)_adp.UpdateKey[nUpdate], _bsetD))
                        continue;
                    base.SetItemStrByKey((uint)_adp.UpdateKey[nUpdate], _bsetD.strName);
                    strMaxChar = _bsetD.strName.Length > strMaxChar.Length ? _bsetD.strName : strMaxChar;

                    bUpdate = true;
                }
                else if (nCmd == D_CMD.BSET_DEL)
                {
                    base.DelItemByKey((uint)_adp.UpdateKey[nUpdate]);
                    bUpdate = true;
                }
            }
            if (bUpdate == true)
            {
                RefreshItems();

                base.SetCurrentSelByStr(curName);
            }
        }

        #region db notify
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint != D_UPDATE._BUFFER_AFTER)
                return;

            UpdateBuffer();
        }
        #endregion

        #region override base
        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);

            NotifyCtrl.connect(this);
            // Registration happens before this check, so the control is connected even at design
            // time; only the initial load is skipped.
            if (ProgramGlobal.InDesignTime == true)
                return;
            Initialize();
        }
        protected override void OnHandleDestroyed(System.EventArgs e)
        {
            base.OnHandleDestroyed(e);

            NotifyCtrl.disconnect(this);
        }
        #endregion
    }
}
