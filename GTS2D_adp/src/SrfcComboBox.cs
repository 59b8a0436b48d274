/*
 * Combo box that lists surface records by key behind a key-0 none entry, filled from
 * adp.bndrAdapter through the reused _SrfcD buffer. Creating the window handle registers the box
 * with NotifyCtrl and, outside design time, runs Initialize, so the list fills itself. Destroying
 * the handle unregisters it. notifyUpdate with the after-buffer hint runs UpdateBuffer, which
 * replays buffered surface add, modify and delete commands and then reselects by the name shown
 * before the update.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MLib;
using GTS;
using gdbAdapter;


namespace GTS2D_adp
{
    public class SrfcComboBox : MComboBoxStrNData, DBUpdateConnector
    {
        // Component Creator
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created lazily by Initialize rather than in the constructors, and reused as the target
        /// of every GetSrfc call.
        /// </summary>
        T_SRFC_CS _SrfcD;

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion


        /// <summary>
        /// 생성자
        /// </summary>
        public SrfcComboBox()
        {
            InitializeComponent();
        }

        public SrfcComboBox(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }
        
        ~SrfcComboBox()
        {
            
        }

       
        /// <summary>
        /// Clears the list, adds key 0 with the localized IDS_NONE text, then adds each key from
        /// GetSrfcKeyList whose record GetSrfc returns, and selects key 0. This runs on every
        /// handle creation, so a recreated handle resets the selection to the none entry.
        /// </summary>
        public void Initialize()
        {
            if(_SrfcD == null)
                _SrfcD = new T_SRFC_CS();
            DBAdapter adp = DBAdapter.GetDocPoint();

            ResetItem();

            DropDownStyle = ComboBoxStyle.DropDownList;

            // 첫 번째 항목을 추가한다. Default가 되는...
            AddItem(0, TM._LS("IDS_NONE"));

            uint[] pnKeyAry;
            int nCount = adp.bndrAdapter.GetSrfcKeyList(out pnKeyAry);
            if (nCount > 0)
            {
                foreach (uint key in pnKeyAry)
                {
                    // A key whose record can't be read is skipped, so the previous name left in
                    // _SrfcD is never added under it.
                    if (adp.bndrAdapter.GetSrfc(key, _SrfcD))
                        AddItem(key, _SrfcD.strName);
                }
            }

            DropDownStyle = ComboBoxStyle.DropDownList;
            SetCurrentSelByKey( 0);
        }

        /// <summary>
        /// Returns the key of the selected surface entry, or 0 for the none entry.
        /// </summary>
        public uint GetCurFuncKey()
        {
            return GetCurSelKey();
        }

		public void SetCurSelByKey(uint key)
		{
			base.SetCurrentSelByKey(key);
		}

        #region DBUpdateConnector 멤버

        /// <summary>
        /// Applies the pending buffer by pairing UpdateCommand[i] with UpdateKey[i] for each i
        /// below NCurrentBufferSize. Adds and modifies apply only when GetSrfc can read the record.
        /// Deletes remove by key alone, and other commands are ignored.
        /// </summary>
        public void UpdateBuffer()
        {
            DBAdapter adp = DBAdapter.GetDocPoint();

            int nBufferCnt = adp.NCurrentBufferSize;

            //Not Update
            if (nBufferCnt < 1) return;

            int nCnt = nBufferCnt;
            nCnt = adp.UpdateCommand.Count;

            int c = nBufferCnt;
            c = adp.UpdateKey.Count;

            //Name의 길이를 
            string strCurName = this.Text;
            string strSelectedStr = string.Empty;
            int nUpdateCmdType = 0;
            uint nUpdateKey = 0;
            bool bNeedupdate = false;
            for (int i = 0; i < nBufferCnt; ++i)
            {
                //qt에서 update정보 가져오기
                nUpdateCmdType = adp.UpdateCommand[i];
                nUpdateKey = (uint)(adp.UpdateKey[i]);

                if (nUpdateCmdType == D_CMD.SRFC_ADD)
                {
                    if (adp.bndrAdapter.GetSrfc(nUpdateKey, _SrfcD))
                    {
                        AddItem(nUpdateKey, _SrfcD.strName);
                        strSelectedStr = _SrfcD.strName.Length > strSelectedStr.Length ? _SrfcD.strName : strSelectedStr;
                        // An empty text means nothing was selected, so the first added surface
                        // becomes the reselection target.
                        if (strCurName == string.Empty)
                            strCurName = _SrfcD.strName;

                        bNeedupdate = true;
                    }
                }
                else if (nUpdateCmdType == D_CMD.SRFC_MFD)
                {
                    if (adp.bndrAdapter.GetSrfc(nUpdateKey, _SrfcD))
                    {
                        SetItemStrByKey(nUpdateKey, _SrfcD.strName);
                        strSelectedStr = _SrfcD.strName.Length > strSelectedStr.Length ? _SrfcD.strName : strSelectedStr;
                        bNeedupdate = true;
                    }
                }
                else if(nUpdateCmdType == D_CMD.SRFC_DEL)
                {
                    DelItemByKey(nUpdateKey);
                    bNeedupdate = true;
                }
            }
            
            //item 추가후 선택된 값을 이전과 같이 되도록....
            if(bNeedupdate)
            {
                // Reselection by the name captured at the start runs only if some item changed.
                RefreshItems();

                SetCurrentSelByStr(strCurName);
            }
        }

        /// <summary>
        /// Reacts only to the after-buffer hint, and the other arguments are unused.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint == D_UPDATE._BUFFER_AFTER)
            {
                UpdateBuffer();
            }
        }

        #endregion

        /// <summary>
        /// The NotifyCtrl registration comes before the design-time check, so the box registers
        /// even in the designer. The database-backed Initialize runs only at run time.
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
    }
}
