/*
 * A combo box that lists the entries from bndrAdapter's sefc store by key, with a "none" entry at
 * key 0, and keeps that list current. When the handle is created, the control registers with
 * NotifyCtrl and, outside design time, fills itself by calling Initialize. After that, each
 * buffer-after notification replays the pending add, modify and delete commands into the list. The
 * record buffer _sefcD is created the first time Initialize runs and is then reused for every
 * lookup.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using MLib;
using gdbAdapter;

namespace GTS2D_adp
{
    public class SepfComboBox : MComboBoxStrNData, DBUpdateConnector
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Shared record buffer for every GetSefc lookup; Initialize creates it.
        /// </summary>
        private T_SEFC_CS _sefcD;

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

        public SepfComboBox()
        {
            // 이게 기본임...지우지 말것!!!
            InitializeComponent();
        }

        public SepfComboBox(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        ~SepfComboBox() { }

        #region 초기화

        /// <summary>
        /// Rebuilds the list from scratch as a drop-down list that cannot be edited, then selects
        /// key 0, the "none" entry, even when there are no keys.
        /// </summary>
        public void Initialize()
        {
            if (_sefcD == null)
                _sefcD = new T_SEFC_CS();

            var dbAdapter = DBAdapter.GetDocPoint();

            base.ResetItem();
            base.DropDownStyle = ComboBoxStyle.DropDownList;
            base.AddItem(0, TM._LS("IDS_NONE"));

			uint[] keyList;
            // Each key is added only if its GetSefc lookup succeeds, labelled with the name it
            // returns.
            var keySize = dbAdapter.bndrAdapter.GetSefcKeyList(out keyList);
			if (keySize > 0)
			{
				foreach (var key in keyList)
				{
					if (dbAdapter.bndrAdapter.GetSefc(key, _sefcD))
						base.AddItem(key, _sefcD.strName);
				}
			}
            base.DropDownStyle = ComboBoxStyle.DropDownList;
            base.SetCurrentSelByKey(0);
        }

        #endregion

        #region 속성

        /// <summary>
        /// Gives the key of the selected item; 0 means the "none" entry.
        /// </summary>
        public uint GetCurFuncKey() 
        { 
            return base.GetCurSelKey(); 
        }

        public void SetCurSelByKey(uint key) 
        { 
            base.SetCurrentSelByKey(key); 
        }
        #endregion


        #region 버퍼 업데이트


        /// <summary>
        /// Replays UpdateCommand[i] with UpdateKey[i] in buffer order. Adds and changes need a
        /// successful lookup, deletes are applied by key alone, and other command types are
        /// ignored.
        /// </summary>
        public void UpdateBuffer()
        {
            var dbAdapter = DBAdapter.GetDocPoint();

            var nBufferSize = (int)(dbAdapter.NCurrentBufferSize);
            if (nBufferSize < 1) return;

            // The shown text is saved so the same entry can be selected again by name after the
            // refresh; when it is empty, the first added name is used instead.
            var strText = base.Text;

            int nType;
            uint nCurrentKey = 0;
            bool bChanged = false;
            for (int i = 0; i < nBufferSize; i++)
            {
                nType = dbAdapter.UpdateCommand[i];
                nCurrentKey = (uint)dbAdapter.UpdateKey[i];
                if ( nType == D_CMD.SEFC_ADD)
                {
                    if (dbAdapter.bndrAdapter.GetSefc(nCurrentKey, _sefcD))
                    {
                        base.AddItem(nCurrentKey, _sefcD.strName);
                        if (strText == string.Empty) strText = _sefcD.strName;
                        bChanged = true;
                    }

                }
                else if (nType == D_CMD.SEFC_MFD)
                {
                    if (dbAdapter.bndrAdapter.GetSefc(nCurrentKey, _sefcD))
                    {
                        base.SetItemStrByKey(nCurrentKey, _sefcD.strName);
                        bChanged = true;
                    }
                }
                else if (nType == D_CMD.SEFC_DEL)
                {
                    base.DelItemByKey(nCurrentKey);
                    bChanged = true;
                }
            }
            if (bChanged)
            {
                base.RefreshItems();
                base.SetCurrentSelByStr(strText);
            }
        }
        #endregion

        #region DBAdapter 연결 및 업데이팅 

        /// <summary>
        /// Only the buffer-after hint triggers a replay; the other arguments are not used.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint == D_UPDATE._BUFFER_AFTER)
            {
                UpdateBuffer();
            }
        }

        /// <summary>
        /// Registration comes first, and then the list is filled each time a handle is created, so
        /// re-creating the handle reloads it from the store.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            NotifyCtrl.connect(this);

            if (ProgramGlobal.InDesignTime) return;
            Initialize();
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            NotifyCtrl.disconnect(this);
        }
        #endregion
    }
}
