/*
 * Combo box that lists records from adp.dynaAdapter's Thfc list, optionally filtered through _type
 * by each record's nThlcDataType. Initialize rebuilds the list from GetThfcKeyList without adding
 * a none entry, and ChangeType sets the filter and calls it. While a window handle exists the box
 * is registered with NotifyCtrl. The after-buffer hint makes UpdateBuffer apply buffered add,
 * modify and delete commands under the same filter, adding or removing entries whose data type
 * moved into or out of range, and then reselect by the previous name.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MLib;
using GTS;
using gdbAdapter;

namespace GTS2D_adp
{
    public class ThfcComboBox : MComboBoxStrNData, DBUpdateConnector
    {
        // Component Creator
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Reused buffer that GetThfc fills for each key read. It stays null when the constructor
        /// sees DesignMode.
        /// </summary>
        T_THFC_CS _data;

        /// <summary>
        /// Filter mode: 0 keeps data types 0 and 1, 1 keeps types 2 and 3, and -1 or any other
        /// value keeps every record.
        /// </summary>
        private int _type = -1;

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
        public ThfcComboBox()
        {
            InitializeComponent();

            // Component Design 모드일때는 else 실행 X
            if (DesignMode)
            {
                return;
            }

            _data = new T_THFC_CS();
        }

        public ThfcComboBox(IContainer container)
        {
            container.Add(this);

            InitializeComponent();

            // Component Design 모드일때는 else 실행 X 
            if (DesignMode)
            {
                return;
            }

            _data = new T_THFC_CS();
        }

        ~ThfcComboBox()
        {

        }

        /// <summary>
        /// Setting the filter always rebuilds the list, so the current selection is replaced by the
        /// one Initialize makes.
        /// </summary>
        public void ChangeType(int type)
        {
            _type = type;
            Initialize();
        }

        /// <summary>
        /// Clears the list and refills it with every record from GetThfcKeyList that GetThfc can
        /// read and that passes the _type filter. No key-0 entry is added, yet key 0 is still
        /// requested as the selection at the end.
        /// </summary>
        public void Initialize()
        {
            DBAdapter adp = DBAdapter.GetDocPoint();

            ResetItem();

            DropDownStyle = ComboBoxStyle.DropDownList;

            uint[] pnKeyAry;
            int nCount = adp.dynaAdapter.GetThfcKeyList(out pnKeyAry);
            if (nCount > 0)
            {
                foreach (uint nThlcKey in pnKeyAry)
                {
                    if (adp.dynaAdapter.GetThfc(nThlcKey, _data))
                    {
                        // The empty statements mark accepted types, and continue skips a record
                        // outside the filter. Example: with _type 1, a record of type 0 is left
                        // out and one of type 3 is added.
                        if (_type == 0)
                        {
                            if (_data.nThlcDataType == 0 || _data.nThlcDataType == 1)
                                ;
                            else
                                continue;
                        }
                        else if (_type == 1)
                        {
                            if (_data.nThlcDataType == 2 || _data.nThlcDataType == 3)
                                ;
                            else
                                continue;
                        }
                        AddItem(nThlcKey, _data.strName);
                    }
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
        /// Replays the update buffer, where entry i is UpdateCommand[i] with UpdateKey[i] for each
        /// i below NCurrentBufferSize. Commands other than the three Thfc ones are ignored, and
        /// every change passes through the same _type filter as Initialize.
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

                // Presence is checked before the command runs. Modify uses it to choose between
                // rename, add and remove, and delete uses it to skip keys that were never listed.
                bool bExist = Exist(nUpdateKey);

                if (nUpdateCmdType == D_CMD.THFC_ADD)
                {
                    if (adp.dynaAdapter.GetThfc(nUpdateKey, _data))
                    {
                        // A filtered-out add is skipped with continue, so that entry leaves
                        // bNeedupdate unchanged.
                        if (_type == 0)
                        {
                            if (_data.nThlcDataType == 0 || _data.nThlcDataType == 1)
                                ;
                            else
                                continue;
                        }
                        else if (_type == 1)
                        {
                            if (_data.nThlcDataType == 2 || _data.nThlcDataType == 3)
                                ;
                            else
                                continue;
                        }
                        AddItem(nUpdateKey, _data.strName);
                        strSelectedStr = _data.strName.Length > strSelectedStr.Length ? _data.strName : strSelectedStr;
                        if (strCurName == string.Empty)
                            strCurName = _data.strName;

                        bNeedupdate = true;
                    }
                }
                else if (nUpdateCmdType == D_CMD.THFC_MFD)
                {
                    if (adp.dynaAdapter.GetThfc(nUpdateKey, _data))
                    {
                        // In a filtered mode, a modify can move a record across the filter.
                        // Example: with _type 0, listed key 7 changed from type 1 to type 2 is
                        // removed, while an unlisted record changed from type 2 to type 0 is
                        // added.
                        if (_type == 0)
                        {
                            if (_data.nThlcDataType != 0 && _data.nThlcDataType != 1)
                            {
                                if (bExist)
                                {
                                    DelItemByKey(nUpdateKey);
                                    bNeedupdate = true;
                                }
                            }
                            else
                            {
                                if (bExist)
                                    SetItemStrByKey(nUpdateKey, _data.strName);
                                else
                                    AddItem(nUpdateKey, _data.strName);
                                strSelectedStr = _data.strName.Length > strSelectedStr.Length ? _data.strName : strSelectedStr;
                                bNeedupdate = true;
                            }
                        }
                        else if (_type == 1)
                        {
                            if (_data.nThlcDataType != 2 && _data.nThlcDataType != 3)
                            {
                                if (bExist)
                                {
                                    DelItemByKey(nUpdateKey);
                                    bNeedupdate = true;
                                }
                            }
                            else
                            {
                                if (bExist)
                                    SetItemStrByKey(nUpdateKey, _data.strName);
                                else
                                    AddItem(nUpdateKey, _data.strName);
                                strSelectedStr = _data.strName.Length > strSelectedStr.Length ? _data.strName : strSelectedStr;
                                bNeedupdate = true;
                            }
                        }
                        else if (bExist)
                        {
                            SetItemStrByKey(nUpdateKey, _data.strName);
                            strSelectedStr = _data.strName.Length > strSelectedStr.Length ? _data.strName : strSelectedStr;
                            bNeedupdate = true;
                        }
                    }
                }
                else if (nUpdateCmdType == D_CMD.THFC_DEL)
                {
                    // Delete acts only on listed keys, so deleting a record the filter kept out
                    // changes nothing.
                    if (bExist)
                    {
                        DelItemByKey(nUpdateKey);
                        bNeedupdate = true;
                    }
                }
            }

            //item 추가후 선택된 값을 이전과 같이 되도록....
            if (bNeedupdate)
            {
                // Reselects by the text captured before the loop, and only when the list changed.
                RefreshItems();

                SetCurrentSelByStr(strCurName);
            }
        }

        /// <summary>
        /// Only the after-buffer hint is handled.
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
        /// The box is connected on handle creation and disconnected on destruction, so updates
        /// arrive only while the window exists.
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
