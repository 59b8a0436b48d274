/*
 * Combo box that lists records from adp.dynaAdapter's Thlc list by key, with no none entry.
 * Nothing in this class calls Initialize, so the list stays empty until the owner calls it.
 * Registration with NotifyCtrl follows the window handle. The after-buffer hint makes UpdateBuffer
 * apply buffered Thlc add, modify and delete commands to the items and then reselect the entry by
 * the name shown before.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MLib;
using GTS;
using gdbAdapter;

namespace GTS2D_adp
{
    public class ThlcComboBox : MComboBoxStrNData, DBUpdateConnector
    {
        // Component Creator
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Reused target of every GetThlc call, of which only strName is read. It stays null when
        /// the constructor sees DesignMode.
        /// </summary>
        T_THLC_CS _data;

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

        /// <summary>
        /// 생성자
        /// </summary>
        public ThlcComboBox()
        {
            InitializeComponent();

            // Component Design 모드일때는 else 실행 X
            if (DesignMode) 
            {
                return;
            }

            _data = new T_THLC_CS();
        }

        public ThlcComboBox(IContainer container)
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
            
            _data = new T_THLC_CS();
        }
        
        ~ThlcComboBox()
        {
            
        }

        /// <summary>
        /// Clears the list and refills it from GetThlcKeyList, skipping keys whose record GetThlc
        /// can't read. It then requests key 0 as the selection even though no key-0 entry is added.
        /// </summary>
        public void Initialize()
        {
            DBAdapter adp = DBAdapter.GetDocPoint();

            ResetItem();

            DropDownStyle = ComboBoxStyle.DropDownList;

            uint[] pnKeyAry;
            int nCount = adp.dynaAdapter.GetThlcKeyList(out pnKeyAry);
            if (nCount > 0)
            {
                foreach (uint nThlcKey in pnKeyAry)
                {
                    if (adp.dynaAdapter.GetThlc(nThlcKey, _data))
                        AddItem(nThlcKey, _data.strName);
                }
            }

            //최초의 Data를 현재 Data로 설정 (문자열 길이)
            DropDownStyle = ComboBoxStyle.DropDownList;
            SetCurrentSelByKey(0);

           
        }

        /// <summary>
        /// 현재 선택된 항목의 Key을 가져 옮 
        /// </summary>
        public uint GetCurKey()
        {
            return GetCurSelKey();
        }

        #region DBUpdateConnector 멤버
        /// <summary>
        /// Replays the update buffer by pairing UpdateCommand[i] with UpdateKey[i] for each i below
        /// NCurrentBufferSize, so both lists must be at least that long. Add and modify apply only
        /// when GetThlc reads the record, and delete removes by key alone.
        /// </summary>
        public void UpdateBuffer()
        {
            DBAdapter adp = DBAdapter.GetDocPoint();

            int nBufferCnt = adp.NCurrentBufferSize;

            //Not Update
            if (nBufferCnt < 1) return;

            int nCnt = nBufferCnt; 
            nCnt = adp.UpdateCommand.Count;

            int c =nBufferCnt; 
            c = adp.UpdateKey.Count;

            //Name의 길이를 
            string strCurName = this.Text;
            string strSelectedStr = string.Empty;
            int nUpdateCmdType = 0;
            uint nUpdateKey=0;
            bool bNeedupdate = false;
            for(int i=0; i<nBufferCnt;++i)
            {
                //qt에서 update정보 가져오기
                nUpdateCmdType =  adp.UpdateCommand[i];
                nUpdateKey = (uint)(adp.UpdateKey[i]);

                if (nUpdateCmdType == D_CMD.THLC_ADD)
                {
                    if (adp.dynaAdapter.GetThlc(nUpdateKey, _data))
                    {
                        AddItem(nUpdateKey, _data.strName);
                        strSelectedStr = _data.strName.Length > strSelectedStr.Length ? _data.strName : strSelectedStr;
                        // With an empty text, the first added record's name becomes the one to
                        // reselect.
                        if (strCurName == string.Empty)
                            strCurName = _data.strName;

                        bNeedupdate = true;
                    }
                }
                else if (nUpdateCmdType == D_CMD.THLC_MFD)
                {
                    if (adp.dynaAdapter.GetThlc(nUpdateKey, _data))
                    {
                        SetItemStrByKey(nUpdateKey, _data.strName);
                        strSelectedStr = _data.strName.Length > strSelectedStr.Length ? _data.strName : strSelectedStr;
                        bNeedupdate = true;
                    }
                }
                else if(nUpdateCmdType == D_CMD.THLC_DEL)
                {
                    DelItemByKey(nUpdateKey);
                    bNeedupdate = true;
                }
            }
            
            //item 추가후 선택된 값을 이전과 같이 되도록....
            if(bNeedupdate)
            {
                // Items are refreshed and the previous name reselected only when at least one
                // command changed the list.
                RefreshItems();

                SetCurrentSelByStr(strCurName);
            }
        }

        /// <summary>
        /// Other hints, and the nDBID, nCMD and bDirectDrawLabel arguments, are ignored.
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
        /// The box is registered with NotifyCtrl only between handle creation and destruction, so
        /// no update reaches it without a window.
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

    }
}
