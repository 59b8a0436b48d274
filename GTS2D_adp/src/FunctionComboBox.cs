/*
 * Combo box that lists function records by key, with a key-0 entry for none as the default choice.
 * Initialize rebuilds the list from adp.bndrAdapter's key list and reads each record through the
 * single reused _funtD buffer. While the window handle exists, the box is registered with
 * NotifyCtrl. A notifyUpdate with the after-buffer hint makes UpdateBuffer replay the buffered
 * add, modify and delete commands on the items and then restore the selection by name.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MLib;
using GTS;
using gdbAdapter;

namespace GTS2D_adp
{
    public class FunctionComboBox : MComboBoxStrNData, DBUpdateConnector
    {
        // Component Creator
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Reused buffer that GetFunt fills for each key, and only its strName is read after a
        /// successful call. It stays null when the constructor sees DesignMode.
        /// </summary>
        T_FUNT_CS   _funtD;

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
        public FunctionComboBox()
        {
            InitializeComponent();

            // Component Design 모드일때는 else 실행 X
            if (DesignMode) 
            {
                return;
            }

            _funtD = new T_FUNT_CS();
        }

        public FunctionComboBox(IContainer container)
        {
            // Adding the box to the container makes the container's disposal dispose this control
            // too.
            container.Add(this);

            InitializeComponent();

            // Component Design 모드일때는 else 실행 X 
            if (DesignMode) 
            {
                return;
            }
            
            _funtD = new T_FUNT_CS();
        }
        
        ~FunctionComboBox()
        {
            
        }

        /// <summary>
        /// Rebuilds the list from scratch. ResetItem clears it, then the key-0 entry with the
        /// localized IDS_NONE text goes first, then each key from GetFuntKeyList whose record
        /// GetFunt returns, in the adapter's order. The selection ends on key 0, so after a rebuild
        /// the none entry is selected.
        /// </summary>
        public void Initialize()
        {
            DBAdapter adp = DBAdapter.GetDocPoint();

            ResetItem();

            DropDownStyle = ComboBoxStyle.DropDownList;

            // 첫 번째 항목을 추가한다. Default가 되는...
            AddItem(0, TM._LS("IDS_NONE"));

            uint[] pnKeyAry;
            // GetFuntKeyList returns the count and fills pnKeyAry. A count of zero or less leaves
            // only the none entry.
            int nCount = adp.bndrAdapter.GetFuntKeyList(out pnKeyAry);
            if (nCount > 0)
            {
                foreach (uint key in pnKeyAry)
                {
                    // A key whose record can't be read is skipped, so the name left in _funtD from
                    // the previous lookup is never added under it.
                    if (adp.bndrAdapter.GetFunt(key, _funtD))
                        AddItem(key, _funtD.strName);
                }
            }

            DropDownStyle = ComboBoxStyle.DropDownList;
            SetCurrentSelByKey( 0);
        }

        /// <summary>
        /// Returns the key of the selected entry, where 0 is the none entry.
        /// </summary>
        public uint GetCurFuncKey()
        {
            return GetCurSelKey();
        }

        #region DBUpdateConnector 멤버

        /// <summary>
        /// Registration with NotifyCtrl follows the handle's lifetime, so the box receives
        /// notifyUpdate only while it has a window, and a recreated handle registers again.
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
        /// Applies the pending update buffer, where UpdateCommand[i] and UpdateKey[i] form one
        /// entry for each i below NCurrentBufferSize, so both lists must hold at least that many
        /// items. Commands other than function add, modify and delete are ignored.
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
            // The text and key are captured before any item changes, because renaming or removing
            // items can disturb the current selection. They drive the reselection at the end.
            uint nCurKey = GetCurSelKey();
            string strSelectedStr = string.Empty;
            int nUpdateCmdType = 0;
            uint nUpdateKey = 0;
            bool bNeedupdate = false;
            for (int i = 0; i < nBufferCnt; ++i)
            {
                //qt에서 update정보 가져오기
                nUpdateCmdType = adp.UpdateCommand[i];
                nUpdateKey = (uint)(adp.UpdateKey[i]);

                // On add, an empty box text means nothing was selected, so the first added name
                // becomes the one to select afterwards.
                if (nUpdateCmdType == D_CMD.FUNT_ADD)
                {
                    if (adp.bndrAdapter.GetFunt(nUpdateKey, _funtD))
                    {
                        AddItem(nUpdateKey, _funtD.strName);
                        strSelectedStr = _funtD.strName.Length > strSelectedStr.Length ? _funtD.strName : strSelectedStr;
                        if (strCurName == string.Empty)
                            strCurName = _funtD.strName;

                        bNeedupdate = true;
                    }
                }
                else if (nUpdateCmdType == D_CMD.FUNT_MFD)
                {
                    if (adp.bndrAdapter.GetFunt(nUpdateKey, _funtD))
                    {
                        SetItemStrByKey(nUpdateKey, _funtD.strName);
                        // If the renamed record is the selected one, its new name becomes the
                        // reselection target. Example: key 5 shown as F1 is renamed F2, so
                        // strCurName becomes F2 and SetCurrentSelByStr looks for F2.
                        if (nUpdateKey == nCurKey)
                            strCurName = _funtD.strName;
                        strSelectedStr = _funtD.strName.Length > strSelectedStr.Length ? _funtD.strName : strSelectedStr;
                        bNeedupdate = true;
                    }
                }
                else if(nUpdateCmdType == D_CMD.FUNT_DEL)
                {
                    // Delete needs no record lookup, so the item is removed by key alone.
                    DelItemByKey(nUpdateKey);
                    bNeedupdate = true;
                }
            }
            
            //item 추가후 선택된 값을 이전과 같이 되도록....
            if(bNeedupdate)
            {
                // Items are refreshed and the name reselected only when at least one command
                // changed the list.
                RefreshItems();

                SetCurrentSelByStr(strCurName);
            }
        }

        /// <summary>
        /// Only the after-buffer hint triggers work, and the other arguments are ignored.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint == D_UPDATE._BUFFER_AFTER)
            {
                UpdateBuffer();
            }
        }

        #endregion
    }
}
