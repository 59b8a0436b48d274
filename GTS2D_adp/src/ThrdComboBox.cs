/*
 * Combo box whose contents depend on a function type set through ChangeFuncType. Type 0 lists THRD
 * records from the shared DBAdapter after a key-0 entry labelled IDS_TIME; type 1 shows only that
 * entry; types 2 and 3 show IDS_FREQUENCY and IDS_CYCLE entries at keys 0 and 1. Database notices
 * with the _BUFFER_AFTER hint reach UpdateBuffer, which applies buffered THRD adds, modifies and
 * deletes only while the type is 0 or still unset.
 */
using System.Windows.Forms;
using MLib;
using gdbAdapter;

namespace GTS2D_adp
{
    public class ThrdComboBox : MComboBoxStrNData, DBUpdateConnector
    {
        #region components
        private System.ComponentModel.IContainer components;

        int _funcType = -1; //0 : 펑션, 1 : 시간, 2: 진동수
        /// <summary>
        /// Reused output buffer for every GetThrd call; left null when the constructor sees
        /// DesignMode.
        /// </summary>
        T_THRD_CS _data;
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
            // 
            // ThrdComboBox
            // 
            this.components = new System.ComponentModel.Container();
            base.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            base.DropDownHeight = 200;
        }
        #endregion

        #region Constructor
        public ThrdComboBox()
        {
            InitializeComponent();

            if (base.DesignMode)
                return;

            _data = new T_THRD_CS();
        }

        public ThrdComboBox(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();
            if (base.DesignMode)
                return;

            _data = new T_THRD_CS();
        }

        ~ThrdComboBox()
        {
        }
        #endregion

        public void ChangeFuncType(int type)
        {
            _funcType = type;
            // The items are cleared before the type is checked, so any value outside 0 to 3 leaves
            // the box empty.
            base.ResetItem();
            if (_funcType == 0)
            {                
                // Initialize clears the items again itself before loading.
                Initialize(true);
            }
            else if (_funcType == 1)
            {
                base.AddItem(0, TM._LS("IDS_TIME"));
                base.SetCurrentSelByKey(0);
            }
            else if (_funcType == 2)
            {
                base.AddItem(0, TM._LS("IDS_FREQUENCY"));
                base.AddItem(1, TM._LS("IDS_CYCLE"));
                base.SetCurrentSelByKey(0);
            }
            else if (_funcType == 3)
            {
                base.AddItem(0, TM._LS("IDS_FREQUENCY"));
                base.AddItem(1, TM._LS("IDS_CYCLE"));
                base.SetCurrentSelByKey(0);
            }
        }

        public void Initialize(bool isShowTime)
        {
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            DBAdapter _adp = DBAdapter.GetDocPoint();

            base.ResetItem();
            if (isShowTime)
            {
                base.AddItem(0, TM._LS("IDS_TIME"));
            }

            uint[] aKey;
            int nCnt;
            // A count of zero or less skips the loop, leaving at most the key-0 time entry.
            if ((nCnt = _adp.dynaAdapter.GetThrdKeyListByFunctionType(0, out aKey)) > 0)
            {
                foreach (uint key in aKey)
                {
                    if (!_adp.dynaAdapter.GetThrd(key, _data))
                        continue;
                    base.AddItem(key, _data.strName);
                }
            }

            // Key 0 is the time entry, so with isShowTime false no item has key 0 unless the
            // adapter returns one.
            base.SetCurrentSelByKey(0);
        }

        public uint GetCurKey()
        {
            return base.GetCurSelKey();
        }

        public void UpdateBuffer()
        {
            // With a type from 1 to 3 the items are fixed labels at keys 0 and 1, so database
            // changes are not applied to them; the initial -1 passes this check.
            if (_funcType > 0) return; //nothing 만 처리한다.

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

            // The current text is saved for reselection after RefreshItems; an add fills it only
            // when the box was empty, so an existing selection is kept.
            string curName = this.Text;
            string strMaxChar = "";
            int nCmd = 0;
            uint Key = 0;
            bool bUpdate = false;
            for (int nUpdate = 0; nUpdate < nCurrentIndex; nUpdate++)
            {
                nCmd = _adp.UpdateCommand[nUpdate];
                Key = (uint)_adp.UpdateKey[nUpdate];
                if (nCmd == D_CMD.THRD_ADD)
                {
                    // thrd
                    if (!_adp.dynaAdapter.GetThrd(Key, _data))
                        continue;
                    base.AddItem(Key, _data.strName);                  
                    strMaxChar = _data.strName.Length > strMaxChar.Length ? _data.strName : strMaxChar;

                    if (curName==string.Empty)
                        curName = _data.strName;

                    bUpdate = true;
                }
                else if (nCmd == D_CMD.THRD_MFD)
                {
                    // thrd
                    if (!_adp.dynaAdapter.GetThrd(Key, _data))
                        continue;
                    base.SetItemStrByKey(Key, _data.strName);
                    strMaxChar = _data.strName.Length > strMaxChar.Length ? _data.strName : strMaxChar;
                    bUpdate = true;
                }
                else if (nCmd == D_CMD.THRD_DEL)
                {
                    // A delete removes the key without checking that it is listed.
                    base.DelItemByKey(Key);
                    bUpdate = true;
                }
            }
            if (bUpdate == true)
            {
                RefreshItems();

                // Selection is restored by name rather than by key; for example, if a modify
                // renamed the selected record, the saved old text no longer matches any item.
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

            // Notices are received only between handle creation and destruction.
            NotifyCtrl.connect(this);
        }
        protected override void OnHandleDestroyed(System.EventArgs e)
        {
            base.OnHandleDestroyed(e);

            NotifyCtrl.disconnect(this);
        }
        #endregion
    }
}
