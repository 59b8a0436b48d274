using System.ComponentModel;
using System.Windows.Forms;
using gdbAdapter;

namespace GTS2D_adp
{
    /// <summary>
    /// Editable list of the time-history result sets (TSET): the user picks a set or types the name
    /// of a new one, shown in NewItemColor. The list follows TSET_ADD / TSET_MFD / TSET_DEL updates.
    /// </summary>
    public class THSetComboBox : MComboBoxStrNDataEx, DBUpdateConnector
    {
        private T_TSET_CS _data = new T_TSET_CS();

        public THSetComboBox()
            : base()
        {
        }

        public THSetComboBox(IContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Lists every set by name; nothing is selected, so the text starts empty.
        /// </summary>
        public void Initialize()
        {
            DropDownStyle = ComboBoxStyle.DropDown;
            ResetItem();

            DBAdapter adp = DBAdapter.GetDocPoint();
            if (!adp.isConnectDB())
            {
                return;
            }
            uint[] keys;
            if (adp.dynaAdapter.GetTsetKeyList(out keys) > 0)
            {
                foreach (uint key in keys)
                {
                    if (adp.dynaAdapter.GetTset(key, _data))
                    {
                        AddItem(key, _data.strName);
                    }
                }
            }
            Text = string.Empty;
        }

        public uint GetCurKey()
        {
            return GetCurSelKey();
        }

        /// <summary>
        /// Applies the set changes of the update buffer; the typed or selected text is kept.
        /// </summary>
        public void UpdateBuffer()
        {
            DBAdapter adp = DBAdapter.GetDocPoint();
            string curName = Text;
            bool bUpdate = false;
            for (int i = 0; i < adp.NCurrentBufferSize && i < adp.UpdateCommand.Count; i++)
            {
                int nCmd = adp.UpdateCommand[i];
                uint key = (uint)adp.UpdateKey[i];
                if (nCmd == D_CMD.TSET_ADD && adp.dynaAdapter.GetTset(key, _data))
                {
                    AddItem(key, _data.strName);
                    bUpdate = true;
                }
                else if (nCmd == D_CMD.TSET_MFD && adp.dynaAdapter.GetTset(key, _data))
                {
                    SetItemStrByKey(key, _data.strName);
                    bUpdate = true;
                }
                else if (nCmd == D_CMD.TSET_DEL)
                {
                    DelItemByKey(key);
                    bUpdate = true;
                }
            }
            if (bUpdate && !SetCurrentSelByStr(curName))
            {
                Text = curName;
            }
        }

        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint != D_UPDATE._BUFFER_AFTER)
                return;

            UpdateBuffer();
        }

        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            NotifyCtrl.connect(this);
        }

        protected override void OnHandleDestroyed(System.EventArgs e)
        {
            base.OnHandleDestroyed(e);
            NotifyCtrl.disconnect(this);
        }
    }
}
