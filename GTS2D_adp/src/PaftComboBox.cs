/*
 * A combo box that lists the entries from stagAdapter's paft store by key, with a "none" entry at
 * key 0, and keeps that list current. Initialize fills the list from the whole key list. Once the
 * handle exists, the control is registered with NotifyCtrl, and each buffer-after notification
 * replays the pending add, modify and delete commands into the list. One T_PAFT_D_CS buffer,
 * created in the constructor, receives each looked-up record.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using MLib;
using gdbAdapter;

//-------------------------------------------
namespace GTS2D_adp
{
    public class PaftComboBox : MComboBoxStrNData, DBUpdateConnector
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// A single record buffer, reused for every GetPaft lookup, whose name is read right after
        /// each call.
        /// </summary>
        private T_PAFT_D_CS _paftD;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        public PaftComboBox()
        {
            // 이게 기본임...지우지 말것!!!
            InitializeComponent();

            // The record buffer is only created outside design mode, so Initialize and
            // UpdateBuffer assume a runtime instance.
            if (!this.DesignMode)
            {
                _paftD = new T_PAFT_D_CS();
            }
        }

        public PaftComboBox(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();

            if (!this.DesignMode)
            {
                _paftD = new T_PAFT_D_CS();
            }
        }

        ~PaftComboBox() { }

        #region 초기화 화면

        /// <summary>
        /// Rebuilds the list from scratch: the "none" entry at key 0, then each key whose GetPaft
        /// lookup succeeds, labelled with its name.
        /// </summary>
        public void Initialize()
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();

            base.ResetItem();
            base.AddItem(0, TM._LS("IDS_NONE"));
            uint[] keyList;

            int keySize = dbAdapter.stagAdapter.GetPaftKeyList( out keyList );
            // With no keys, this returns before setting SelectedIndex, so the list holds only the
            // "none" entry and the selection is not set.
            if (keySize < 1) return;
            foreach (uint key in keyList)
            {
                if (dbAdapter.stagAdapter.GetPaft(key, _paftD))
                    base.AddItem(key, _paftD.strName);
            }
            this.SelectedIndex = 0;
        }
        #endregion

        /// <summary>
        /// Replays the pending update buffer in order, with UpdateCommand[i] paired with
        /// UpdateKey[i]; commands of other types are ignored.
        /// </summary>
        public void UpdateBuffer()
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            int nBufferSize = (int)(dbAdapter.NCurrentBufferSize);
            if (nBufferSize < 1) return;

            // The shown text is saved before any change so the same entry can be selected again by
            // name after the list is refreshed.
            string strText = base.Text;

            uint nCurrentKey = 0;
            bool bChanged = false;
            for (int i = 0; i < nBufferSize; i++)
            {
                int nType = dbAdapter.UpdateCommand[i];
                if (nType == D_CMD.PAFT_ADD)
                {
                    nCurrentKey = (uint)dbAdapter.UpdateKey[i];
                    if (dbAdapter.stagAdapter.GetPaft(nCurrentKey, _paftD))
                    {
                        base.AddItem((uint)dbAdapter.UpdateKey[i], _paftD.strName);
                        // When nothing was shown before, the first added name becomes the entry
                        // selected after the refresh.
                        if (strText == string.Empty) strText = _paftD.strName;
                        bChanged = true;
                    }

                }
                else if (nType == D_CMD.PAFT_MFD)
                {
                    if (dbAdapter.stagAdapter.GetPaft((uint)dbAdapter.UpdateKey[i], _paftD))
                    {
                        base.SetItemStrByKey((uint)dbAdapter.UpdateKey[i], _paftD.strName);
                        bChanged = true;

                    }
                }
                else if (nType == D_CMD.PAFT_DEL)
                {
                    base.DelItemByKey((uint)dbAdapter.UpdateKey[i]);
                    bChanged = true;
                }
            }
            // The list is only refreshed and reselected when at least one command changed it.
            if (bChanged)
            {
                base.RefreshItems();
                base.SetCurrentSelByStr(strText);
            }
        }
        //----------------------------------------------//
        //a.Connect to DBAdapter //
        //a.Connect to DBAdapter //
        #region DBAdapter 연결 및 업데이팅 

        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            // Only the buffer-after hint triggers a replay; the other arguments are not used.
            if (lHint == D_UPDATE._BUFFER_AFTER)
            {
                UpdateBuffer();
            }

        }

        /// <summary>
        /// Registration with NotifyCtrl follows the window handle, so notifications arrive only
        /// while the handle exists and stop when it is destroyed.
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

        #endregion

    }
}
