/*
 * Defines six WinForms combo boxes that each list one kind of database record as key/name items on
 * top of MComboBoxStrNData. Each control fills itself in Initialize. It asks the shared DBAdapter
 * from DBAdapter.GetDocPoint for a key list, then reads each record's name into one reusable
 * record object that the control owns. Once its window handle exists, a control connects to
 * NotifyCtrl. When notified with the _BUFFER_AFTER hint, it replays the adapter's buffered add,
 * modify and delete commands onto its items and then reselects the text that was shown before. The
 * handle-destroyed override disconnects it again.
 */
using System;
using System.ComponentModel;
using MLib;
using System.Windows.Forms;

namespace GTS2D_adp
{
    /// <summary>
    /// Lists stage records from stagAdapter; Initialize selects the first entry, and UpdateBuffer
    /// keeps the list in step with buffered stage commands.
    /// </summary>
    public class StageComboBox : MComboBoxStrNData, DBUpdateConnector
    {
        private IContainer components = null;
        /// <summary>
        /// Reusable record that GetStag fills for each key. It is left null when the constructor
        /// returns early at design time, so Initialize and UpdateBuffer are meant to run only at
        /// run time.
        /// </summary>
        private gdbAdapter.T_STAG_D_CS _stagD;

        /// <summary>
        /// Disposes the container made in InitializeComponent before the base combo box releases
        /// its own resources.
        /// </summary>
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
        
        public StageComboBox()
            : base()
        {
            InitializeComponent();
            
            // At design time construction stops here and the record object is not created.
            if (DesignMode != false)
                return;
            
            _stagD = new gdbAdapter.T_STAG_D_CS();
        }

        /// <summary>
        /// Adding the control to the given container first means disposing that container also
        /// disposes this control.
        /// </summary>
        public StageComboBox(IContainer container)
            : base()
        {   
            container.Add(this);
            InitializeComponent();
            
            if (DesignMode != false)
                return;
            
            _stagD = new gdbAdapter.T_STAG_D_CS();
        }

        ~StageComboBox()
        {
        }

        /// <summary>
        /// Rebuilds the list from scratch: it resets the items, fetches every stage key and adds
        /// one item per key whose record can be read. Keys for which GetStag returns false are
        /// skipped.
        /// </summary>
        public void Initialize()
        {
            DBAdapter myADP = DBAdapter.GetDocPoint();

            this.ResetItem();

            uint[] keylist;
            int keycount = myADP.stagAdapter.GetStagKeyList(out keylist);
            // With no stage keys the list stays empty and no selection is set, because index 0
            // would not exist.
            if (keycount < 1)
                return;

            foreach (uint key in keylist)
            {
                if (myADP.stagAdapter.GetStag(key, _stagD))
                {
                    this.AddItem(key, _stagD.strName);
                }
            }

            // Index 0 is the first stage that GetStag could read. Only the key count was checked,
            // so this relies on at least one read succeeding.
            this.SelectedIndex = 0;
        }
        #region DBUpdateConnector 멤버
        /// <summary>
        /// Replays the adapter's pending command buffer onto the list. UpdateCommand and UpdateKey
        /// pair up by index, and only the first NCurrentBufferSize entries are read, so both lists
        /// must hold at least that many. For example, a buffer of [STAG_ADD 7, STAG_DEL 3] adds key
        /// 7 with its current name and then removes key 3.
        /// </summary>
        public void UpdateBuffer()
        {
            DBAdapter adp = DBAdapter.GetDocPoint();

            int BufferSize = adp.NCurrentBufferSize;
            if (BufferSize < 1) return;

            int size1 = adp.UpdateCommand.Count;
            int size2 = adp.UpdateKey.Count;

            size1 = BufferSize;
            size2 = adp.UpdateKey.Count;

            size2 = adp.UpdateKey.Count;
            size1 = adp.UpdateCommand.Count;

            // The shown text is captured before any change so the same entry can be found again by
            // name once items have been added, renamed or removed.
            string strname = this.Text;
            string strmax = string.Empty;
            uint key = 0;
            bool bAny = false;
            for (int i = 0; i < BufferSize; ++i)
            {
                int cmd = adp.UpdateCommand[i];
                // The buffer can carry commands for other record kinds; those match no branch and
                // leave this list untouched.
                if (cmd == gdbAdapter.D_CMD.STAG_ADD)
                {
                    key = (uint)adp.UpdateKey[i];
                    if (adp.stagAdapter.GetStag(key, _stagD))
                    {
                        this.AddItem((uint)adp.UpdateKey[i], _stagD.strName);

                        strmax = (_stagD.strName.Length > strmax.Length) ? _stagD.strName : strmax;
                        // When nothing was shown before, the first stage added in this replay
                        // becomes the text to select afterwards.
                        if (strname == string.Empty)
                            strname = _stagD.strName;
                        
                        bAny = true;
                    }
                }
                else if (cmd == gdbAdapter.D_CMD.STAG_MFD)
                {
                    // A modify command only renames the item already stored for that key; if the
                    // record cannot be read, the old name stays and no change is counted.
                    if (adp.stagAdapter.GetStag((uint)adp.UpdateKey[i], _stagD))
                    {
                        this.SetItemStrByKey((uint)adp.UpdateKey[i], _stagD.strName);

                        strmax = (_stagD.strName.Length > strmax.Length) ? _stagD.strName : strmax;

                        bAny = true;
                    }

                }
                else if (cmd == gdbAdapter.D_CMD.STAG_DEL)
                {
                    // Deletion uses only the key, with no GetStag call, and always counts as a
                    // change.
                    this.DelItemByKey((uint)adp.UpdateKey[i]);
                    bAny = true;
                }
            }

            // The refresh and reselection happen only if at least one command touched this list,
            // so buffers for other record kinds cause no redraw.
            if (bAny)
            {
                this.RefreshItems();
                // Reselects by the captured name rather than by index, because adds and deletes
                // can shift item positions.
                this.SetCurrentSelByStr(strname);
            }
        }
        #endregion
        /// <summary>
        /// Receives update hints for the connected control. Only _BUFFER_AFTER triggers a replay,
        /// and the other arguments are not used here.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint != gdbAdapter.D_UPDATE._BUFFER_AFTER)
                return;

            UpdateBuffer();
        }

        /// <summary>
        /// Connects to NotifyCtrl once the handle exists, after the base handler has run.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            NotifyCtrl.connect(this);
        }

        /// <summary>
        /// Disconnects when the handle goes away; if the handle is recreated, OnHandleCreated
        /// connects it again.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            NotifyCtrl.disconnect(this);
        }
    }

    /// <summary>
    /// Lists Wlfc records from bndrAdapter behind a leading item with key 0, and selects that item
    /// by default.
    /// </summary>
    public class WlfcComboBox : MComboBoxStrNData, DBUpdateConnector
    {
        private IContainer components = null;
        /// <summary>
        /// Reusable record filled by GetWlfc; it is not created when the constructor returns early
        /// at design time.
        /// </summary>
        private gdbAdapter.T_WLFC_CS _wlfcD;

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

        public WlfcComboBox()
            :base()
        {
            InitializeComponent();
            
            if (DesignMode != false)
                return;
            
            _wlfcD = new gdbAdapter.T_WLFC_CS();
        }

        /// <summary>
        /// Registers with the container before anything else, so disposing the container also
        /// disposes this control.
        /// </summary>
        public WlfcComboBox(IContainer container)
            : base()
        {
            container.Add(this);
            InitializeComponent();

            if (this.DesignMode != false)
                return;     
            
            _wlfcD = new gdbAdapter.T_WLFC_CS();
        }

        ~WlfcComboBox()
        {
        }

        /// <summary>
        /// Resets the list, adds the key-0 entry first, then appends each readable record. It ends
        /// by selecting key 0, so a selection exists even when no records are found.
        /// </summary>
        public void Initialize()
        {
            DBAdapter myADP = DBAdapter.GetDocPoint();

            this.ResetItem();
            // DropDownList makes the box non-editable, so the user can only pick one of the listed
            // items.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.AddItem(0, TM._LS("IDS_NONE"));

            uint[] keylist;
            int keycount = myADP.bndrAdapter.GetWlfcKeyList(out keylist);
            // An empty key list is not an early return here, because the key-0 item added above
            // still has to be selected at the end.
            if (keycount > 0)
            {
                foreach (uint key in keylist)
                {
                    if (myADP.bndrAdapter.GetWlfc(key, _wlfcD))
                    {
                        this.AddItem(key, _wlfcD.strName);
                    }
                }
            }

            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.SetCurrentSelByKey(0);
        }
        /// <summary>
        /// Returns the selected item's key; 0 identifies the leading entry that Initialize adds.
        /// </summary>
        public uint GetCurFuncKey()
        {
            return this.GetCurSelKey();
        }
        /// <summary>
        /// Selects by key through the base selection method.
        /// </summary>
        public void SetCurSelByKey(uint key)
        {
            this.SetCurrentSelByKey(key);
        }
        #region DBUpdateConnector 멤버

        /// <summary>
        /// Performs the same replay as the stage list, but for WLFC_ADD, WLFC_MFD and WLFC_DEL
        /// against bndrAdapter. The key is converted once per entry, before the command is checked.
        /// </summary>
        public void UpdateBuffer()
        {
            DBAdapter adp = DBAdapter.GetDocPoint();

            int nBufferSize = adp.NCurrentBufferSize;
            if (nBufferSize < 1) return;

            int size1 = adp.UpdateCommand.Count;
            int size2 = adp.UpdateKey.Count;

            size1 = nBufferSize;
            size2 = adp.UpdateKey.Count;

            // If the box showed no text before the replay, the first added name becomes the text
            // to reselect.
            string strname = this.Text;
            string strmax = string.Empty;
            int cmd = 0;
            uint key = 0;
            bool bAny = false;
            for (int i = 0; i < nBufferSize; ++i)
            {
                cmd = adp.UpdateCommand[i];
                key = (uint)adp.UpdateKey[i];

                if (cmd == gdbAdapter.D_CMD.WLFC_ADD)
                {
                    if (adp.bndrAdapter.GetWlfc(key, _wlfcD))
                    {
                        this.AddItem(key, _wlfcD.strName);

                        strmax = (_wlfcD.strName.Length > strmax.Length) ? _wlfcD.strName : strmax;
                        if (strname == string.Empty)
                            strname = _wlfcD.strName;

                        bAny = true;
                    }
                }
                else if (cmd == gdbAdapter.D_CMD.WLFC_MFD)
                {
                    if (adp.bndrAdapter.GetWlfc(key, _wlfcD))
                    {
                        this.SetItemStrByKey(key, _wlfcD.strName);

                        strmax = (_wlfcD.strName.Length > strmax.Length) ? _wlfcD.strName : strmax;

                        bAny = true;
                    }
                }
                else if (cmd == gdbAdapter.D_CMD.WLFC_DEL)
                {
                    this.DelItemByKey(key);
                    bAny = true;
                }
            }

            if (bAny)
            {
                this.RefreshItems();
                this.SetCurrentSelByStr(strname);
            }
        }
        #endregion

        /// <summary>
        /// Replays the buffer only for the _BUFFER_AFTER hint; every other hint is ignored.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint != gdbAdapter.D_UPDATE._BUFFER_AFTER)
                return;

            UpdateBuffer();
        }

        /// <summary>
        /// Connects to NotifyCtrl after the base handler once the handle exists.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            NotifyCtrl.connect(this);
        }

        /// <summary>
        /// Disconnects from NotifyCtrl when the handle is destroyed.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            NotifyCtrl.disconnect(this);
        }


    }

    /// <summary>
    /// Lists Ftfc records from dynaAdapter without a leading item. Its replay checks whether a key
    /// is already listed before renaming or deleting it.
    /// </summary>
    public class FtfcComboBox : MComboBoxStrNData, DBUpdateConnector
    {
        private IContainer components = null;
        /// <summary>
        /// Reusable record filled by GetFtfc; it is not created at design time.
        /// </summary>
        private gdbAdapter.T_FTFC_CS _data;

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

        public FtfcComboBox()
            :base()
        {
            InitializeComponent();
            
            // At design time construction ends here, before the record object exists.
            if (DesignMode) return;

            _data = new gdbAdapter.T_FTFC_CS();
        }

        public FtfcComboBox(IContainer container)
            : base()
        {
            container.Add(this);
            InitializeComponent();

            if (DesignMode) return;

            _data = new gdbAdapter.T_FTFC_CS();
        }

        ~FtfcComboBox()
        {
        }

        /// <summary>
        /// Rebuilds the list from dynaAdapter's key list, adding each record GetFtfc can read, then
        /// asks for key 0 to be selected.
        /// </summary>
        public void Initialize()
        {
            DBAdapter myADP = DBAdapter.GetDocPoint();

            this.ResetItem();
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            
            uint[] keylist;
            int keycount = myADP.dynaAdapter.GetFtfcKeyList(out keylist);
            if (keycount > 0)
            {
                foreach (uint key in keylist)
                {
                    if (myADP.dynaAdapter.GetFtfc(key, _data))
                    {
                        this.AddItem(key, _data.strName);
                    }
                }
            }

            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.SetCurrentSelByKey(0);
        }
        /// <summary>
        /// Returns the key of the selected item.
        /// </summary>
        public uint GetCurKey()
        {
            return this.GetCurSelKey();
        }
        #region DBUpdateConnector 멤버

        /// <summary>
        /// Replays FTFC_ADD, FTFC_MFD and FTFC_DEL commands. Unlike the other lists, modify and
        /// delete act only on keys already present in the list.
        /// </summary>
        public void UpdateBuffer()
        {
            DBAdapter adp = DBAdapter.GetDocPoint();

            //UpdateBuffer
            int nBufferSize = adp.NCurrentBufferSize;
            if (nBufferSize < 1) return;

            int size1 = adp.UpdateCommand.Count;
            int size2 = adp.UpdateKey.Count;

            size1 = nBufferSize;
            size2 = adp.UpdateKey.Count;

            string strname = this.Text;
            string strmax = string.Empty;
            bool bAny = false;
            for (int i = 0; i < nBufferSize; ++i)
            {
                int cmd = adp.UpdateCommand[i];
                uint key = (uint)adp.UpdateKey[i];
                // Presence is checked once per entry, before that entry changes anything. For
                // example, an FTFC_DEL for key 5 when key 5 was never listed leaves bAny false, so
                // no refresh follows.
                bool bKey = this.Exist(key);

                if (cmd == gdbAdapter.D_CMD.FTFC_ADD)
                {
                    if (adp.dynaAdapter.GetFtfc(key, _data))
                    {
                        this.AddItem(key, _data.strName);

                        strmax = (_data.strName.Length > strmax.Length) ? _data.strName : strmax;
                        if (strname == String.Empty)
                            strname = _data.strName;

                        bAny = true;
                    }
                }
                else if (cmd == gdbAdapter.D_CMD.FTFC_MFD)
                {
                    if (adp.dynaAdapter.GetFtfc(key, _data))
                    {
                        // A modify for an unlisted key is ignored rather than added, even when the
                        // record can be read.
                        if (bKey)
                        {
                            this.SetItemStrByKey(key, _data.strName);

                            strmax = (_data.strName.Length > strmax.Length) ? _data.strName : strmax;
                            bAny = true;
                        }
                    }

                }
                else if (cmd == gdbAdapter.D_CMD.FTFC_DEL)
                {
                    // Deleting a key that is not listed changes nothing and does not count as a
                    // change.
                    if (bKey)
                    {
                        this.DelItemByKey(key);
                        bAny = true;
                    }
                }
            }

            if (bAny)
            {
                this.RefreshItems();
                this.SetCurrentSelByStr(strname);
            }
        }
        #endregion

        /// <summary>
        /// Acts only on the _BUFFER_AFTER hint, by replaying the buffer.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint != gdbAdapter.D_UPDATE._BUFFER_AFTER)
                return;

            UpdateBuffer();
        }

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

    /// <summary>
    /// Lists mesh sets and also works as an editable name box. After loading it proposes a new mesh
    /// set name. Whenever its text or selection changes, it colours the text by whether that name
    /// already exists and passes the name to mainAdapter.
    /// </summary>
    public class MeshSetComboBox : MComboBoxStrNData, DBUpdateConnector
    {

        private IContainer components = null;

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
        /// When false, text and selection changes neither recolour the text nor forward the name to
        /// mainAdapter; it starts as true.
        /// </summary>
        public bool AllowConnectView
        {
            get { return _isAllowConnectView; }
            set { _isAllowConnectView = value; }
        }
        bool _isAllowConnectView = true;
        /// <summary>
        /// Reusable record filled by GetMesh for each key.
        /// </summary>
        gdbAdapter.T_MESH_CS _meshD;
        public MeshSetComboBox()
            : base()
        {
            InitializeComponent();
            
            if (DesignMode != false)
                return;     
            
            // The selection handler is attached only at run time, so the designer never runs the
            // lookup.
            this.SelectedIndexChanged += new EventHandler(OnSelectedChangeIndex);
            _meshD = new gdbAdapter.T_MESH_CS();
        }

        public MeshSetComboBox(IContainer container)
            :base()
        {
            container.Add(this);
            InitializeComponent();

            if (DesignMode != false)
                return;

            this.SelectedIndexChanged += new EventHandler(OnSelectedChangeIndex);
            _meshD = new gdbAdapter.T_MESH_CS();
        }

        ~MeshSetComboBox()
        {
            if (DesignMode != false)
                return;

            this.SelectedIndexChanged -= new EventHandler(OnSelectedChangeIndex);
        }
        /// <summary>
        /// Set while Initialize adds items, so OnSelectedChangeIndex ignores selection changes
        /// caused by loading.
        /// </summary>
        bool _isInit = false;
        /// <summary>
        /// Loads every readable mesh set and then replaces the text with a fresh name from
        /// GetNewMeshSet. With no mesh set keys it returns before that, leaving the list empty and
        /// the text as it was.
        /// </summary>
        public void Initialize()
        {
            DBAdapter myADP = DBAdapter.GetDocPoint();

            this.ResetItem();

            uint[] keylist;
            int keycount = myADP.meshAdapter.GetMeshKeyList(out keylist);
            if (keycount < 1)
                return;

            _isInit = true;
            foreach (uint key in keylist)
            {
                if (myADP.meshAdapter.GetMesh(key, _meshD))
                {
                    this.AddItem(key, _meshD.strName);
                }
            }
            // Cleared before GetNewMeshSetName so that the text change it makes is handled
            // normally.
            _isInit = false;

            GetNewMeshSetName();
        }
        /// <summary>
        /// Needs AllowConnectView and a database connection. The trimmed text is looked up by name:
        /// a key of 0 from GetMeshKey is treated as no existing set and drawn black, and any other
        /// key is drawn DodgerBlue. For example, the text " Set1 " is looked up as "Set1".
        /// </summary>
        private void SetCreateDialogOption_MeshSet()
        {
            if (!AllowConnectView)
                return;

            DBAdapter myADP = DBAdapter.GetDocPoint();
            if (!myADP.isConnectDB())
                return;

            string strName = this.Text.Trim();

            ////// 색을 정해줌..

            uint key = myADP.meshAdapter.GetMeshKey(strName);
            if (key == 0)
                this.ForeColor = System.Drawing.Color.Black;
            else
                this.ForeColor = System.Drawing.Color.DodgerBlue;

            // The trimmed name is forwarded whether or not it matches an existing mesh set.
            myADP.mainAdapter.SetCreateDialogOption_MeshSet(strName);
        }
        /// <summary>
        /// Needs a database connection. Writing Text raises OnTextChanged when the value differs,
        /// and that already applies the option. The explicit call below also covers a new name that
        /// equals the current text.
        /// </summary>
        private void GetNewMeshSetName()
        {
            DBAdapter myADP = DBAdapter.GetDocPoint();
            if (!myADP.isConnectDB())
                return;

            this.Text = myADP.meshAdapter.GetNewMeshSet();
            if (AllowConnectView)
            {
                SetCreateDialogOption_MeshSet();
            }
        }
        #region DBUpdateConnector 멤버

        /// <summary>
        /// Replays MESH_ADD, MESH_MFD and MESH_DEL like the other lists. Unlike them, an added mesh
        /// set never fills an empty text; the text captured at entry is what gets reselected.
        /// </summary>
        public void UpdateBuffer() 
        {
            DBAdapter myADP = DBAdapter.GetDocPoint();

            //UpdateBuffer
            int nBufferSize = myADP.NCurrentBufferSize;
            if (nBufferSize < 1) return;

            int size1 = myADP.UpdateCommand.Count;
            int size2 = myADP.UpdateKey.Count;

            size1 = nBufferSize;
            size2 = myADP.UpdateKey.Count;

            string strname = this.Text;
            string strmax = string.Empty;
            uint key = 0;
            bool bAny = false;
            for (int i = 0; i < nBufferSize; ++i)
            {
                int cmd = myADP.UpdateCommand[i];
                if (cmd == gdbAdapter.D_CMD.MESH_ADD)
                {
                    key = (uint)myADP.UpdateKey[i];
                    if (myADP.meshAdapter.GetMesh(key, _meshD))
                    {
                        this.AddItem((uint)myADP.UpdateKey[i], _meshD.strName);

                        strmax = (_meshD.strName.Length > strmax.Length) ? _meshD.strName : strmax;

                        bAny = true;
                    }
                }
                else if (cmd == gdbAdapter.D_CMD.MESH_MFD)
                {
                    if (myADP.meshAdapter.GetMesh((uint)myADP.UpdateKey[i], _meshD))
                    {
                        this.SetItemStrByKey((uint)myADP.UpdateKey[i], _meshD.strName);

                        strmax = (_meshD.strName.Length > strmax.Length) ? _meshD.strName : strmax;

                        bAny = true;
                    }

                }
                else if (cmd == gdbAdapter.D_CMD.MESH_DEL)
                {
                    this.DelItemByKey((uint)myADP.UpdateKey[i]);
                    bAny = true;
                }
            }

            // The refresh and reselection run only when some mesh command changed the list.
            if (bAny)
            {
                this.RefreshItems();
                this.SetCurrentSelByStr(strname);
            }
        }
        #endregion
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint != gdbAdapter.D_UPDATE._BUFFER_AFTER)
                return;

            UpdateBuffer();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            NotifyCtrl.connect(this);
        }

        /// <summary>
        /// Calls ResetItem before the base handler and before disconnecting. Items come back only
        /// when Initialize runs again.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            this.ResetItem();
            base.OnHandleDestroyed(e);
            NotifyCtrl.disconnect(this);
        }

        /// <summary>
        /// Any text change, typed or set in code, reruns the lookup so the colour follows the
        /// current name. This path does not consult _isInit.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (DesignMode != false)
                return;

            if (AllowConnectView)
            {
                SetCreateDialogOption_MeshSet();
            }
        }

        /// <summary>
        /// Skips the lookup while Initialize is adding items and at design time; otherwise it
        /// applies the same option as a text change.
        /// </summary>
        protected void OnSelectedChangeIndex(object sender, EventArgs e)
        {
            if (_isInit)
                return;
            if (DesignMode != false)
                return;

            if (AllowConnectView)
            {
                SetCreateDialogOption_MeshSet();
            }
        }
    }

    /// <summary>
    /// Lists Ulfc records, which are read through stagAdapter, with no leading item. Its replay
    /// follows the same pattern as the Wlfc list.
    /// </summary>
    public class UlfcComboBox : MComboBoxStrNData, DBUpdateConnector
    {
        private IContainer components = null;
        /// <summary>
        /// Reusable record filled by GetUlfc; it is not created at design time.
        /// </summary>
        private gdbAdapter.T_ULFC_CS _ulfcD;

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

        public UlfcComboBox()
            :base()
        {
            InitializeComponent();
                     
            if (DesignMode != false)
                return;     
            
            _ulfcD = new gdbAdapter.T_ULFC_CS();
        }

        public UlfcComboBox(IContainer container)
            : base()
        {
            container.Add(this);
            InitializeComponent();

            if (DesignMode != false)
                return;     
            
            _ulfcD = new gdbAdapter.T_ULFC_CS();
        }

        ~UlfcComboBox()
        {
        }

        /// <summary>
        /// Resets the list, adds each Ulfc record that GetUlfc can read, then asks for key 0 to be
        /// selected.
        /// </summary>
        public void Initialize()
        {
            DBAdapter myADP = DBAdapter.GetDocPoint();

            this.ResetItem();
            this.DropDownStyle = ComboBoxStyle.DropDownList;


            uint[] keylist;
            // Ulfc keys and records are read through stagAdapter, not bndrAdapter.
            int keycount = myADP.stagAdapter.GetUlfcKeyList(out keylist);
            if (keycount > 0)
            {
                foreach (uint key in keylist)
                {
                    if (myADP.stagAdapter.GetUlfc(key, _ulfcD))
                    {
                        this.AddItem(key, _ulfcD.strName);
                    }
                }
            }

            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.SetCurrentSelByKey(0);
        }
        /// <summary>
        /// Returns the key of the selected item.
        /// </summary>
        public uint GetCurFuncKey()
        {
            return this.GetCurSelKey();
        }
        /// <summary>
        /// Selects the item with the given key through the base selection method.
        /// </summary>
        public void SetCurSelByKey(uint key)
        {
            this.SetCurrentSelByKey(key);
        }

        #region DBUpdateConnector 멤버

        /// <summary>
        /// Replays ULFC_ADD, ULFC_MFD and ULFC_DEL commands onto the list, then reselects the
        /// previous text by name if anything changed.
        /// </summary>
        public void UpdateBuffer()
        {
            DBAdapter adp = DBAdapter.GetDocPoint();

            int nBufferSize = adp.NCurrentBufferSize;
            if (nBufferSize < 1) return;

            int size1 = adp.UpdateCommand.Count;
            int size2 = adp.UpdateKey.Count;

            size1 = nBufferSize;
            size2 = adp.UpdateKey.Count;

            string strname = this.Text;
            string strmax = string.Empty;
            int cmd = 0;
            uint key = 0;
            bool bAny = false;
            for (int i = 0; i < nBufferSize; ++i)
            {
                cmd = adp.UpdateCommand[i];
                key = (uint)adp.UpdateKey[i];

                if (cmd == gdbAdapter.D_CMD.ULFC_ADD)
                {
                    if (adp.stagAdapter.GetUlfc(key, _ulfcD))
                    {
                        this.AddItem(key, _ulfcD.strName);

                        strmax = (_ulfcD.strName.Length > strmax.Length) ? _ulfcD.strName : strmax;
                        if (strname == string.Empty)
                            strname = _ulfcD.strName;

                        bAny = true;
                    }
                }
                else if (cmd == gdbAdapter.D_CMD.ULFC_MFD)
                {
                    if (adp.stagAdapter.GetUlfc(key, _ulfcD))
                    {
                        this.SetItemStrByKey(key, _ulfcD.strName);

                        strmax = (_ulfcD.strName.Length > strmax.Length) ? _ulfcD.strName : strmax;

                        bAny = true;
                    }
                }
                else if (cmd == gdbAdapter.D_CMD.ULFC_DEL)
                {
                    this.DelItemByKey(key);
                    bAny = true;
                }
            }

            if (bAny)
            {
                this.RefreshItems();
                this.SetCurrentSelByStr(strname);
            }
        }
        #endregion

        /// <summary>
        /// Only the _BUFFER_AFTER hint triggers a replay.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint != gdbAdapter.D_UPDATE._BUFFER_AFTER)
                return;

            UpdateBuffer();
        }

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

    /// <summary>
    /// Lists EarthQ records from bndrAdapter. After each replay it falls back to the first item
    /// when nothing ends up selected.
    /// </summary>
    public class EarthQComboBox : MComboBoxStrNData, DBUpdateConnector
    {
        private IContainer components = null;
        /// <summary>
        /// Reusable record filled by GetEarthQ; it is not created at design time.
        /// </summary>
        private gdbAdapter.T_EARTHQ_CS _EarthQD;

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

        public EarthQComboBox()
            :base()
        {
            InitializeComponent();
            
            // The design-time check here reads the global ProgramGlobal flag instead of the
            // control's DesignMode property.
            if (ProgramGlobal.InDesignTime) return;

            _EarthQD = new gdbAdapter.T_EARTHQ_CS();
        }

        public EarthQComboBox(IContainer container)
            : base()
        {
            container.Add(this);
            InitializeComponent();

            if (ProgramGlobal.InDesignTime) return;

            _EarthQD = new gdbAdapter.T_EARTHQ_CS();
        }

        ~EarthQComboBox()
        {
        }

        /// <summary>
        /// Resets the list, adds each EarthQ record that can be read, then asks for key 0 to be
        /// selected.
        /// </summary>
        public void Initialize()
        {
            DBAdapter myADP = DBAdapter.GetDocPoint();

            this.ResetItem();
            this.DropDownStyle = ComboBoxStyle.DropDownList;

            uint[] keylist;
            int keycount = myADP.bndrAdapter.GetEarthQKeyList(out keylist);
            if (keycount > 0)
            {
                foreach (uint key in keylist)
                {
                    if (myADP.bndrAdapter.GetEarthQ(key, _EarthQD))
                    {
                        this.AddItem(key, _EarthQD.strName);
                    }
                }
            }

            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.SetCurrentSelByKey(0);
        }
        /// <summary>
        /// Returns the key of the selected item.
        /// </summary>
        public uint GetCurEarthQKey()
        {
            return this.GetCurSelKey();
        }

        /// <summary>
        /// Connects to NotifyCtrl after the base handler has run.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            NotifyCtrl.connect(this);
        }

        /// <summary>
        /// Disconnects from NotifyCtrl when the handle is destroyed.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            NotifyCtrl.disconnect(this);
        }

        #region DBUpdateConnector 멤버
        /// <summary>
        /// Replays EARTHQ_ADD, EARTHQ_MFD and EARTHQ_DEL commands like the other lists, and then
        /// makes sure a selection remains whenever items exist.
        /// </summary>
        public void UpdateBuffer()
        {
            DBAdapter adp = DBAdapter.GetDocPoint();

            //UpdateBuffer
            int nBufferSize = adp.NCurrentBufferSize;
            if (nBufferSize < 1) return;

            int size1 = adp.UpdateCommand.Count;
            int size2 = adp.UpdateKey.Count;

            size1 = nBufferSize;
            size2 = adp.UpdateKey.Count;

            string strname = this.Text;
            string strmax = string.Empty;
            int cmd = 0;
            uint key = 0;
            bool bAny = false;
            for (int i = 0; i < nBufferSize; ++i)
            {
                cmd = adp.UpdateCommand[i];
                key = (uint)adp.UpdateKey[i];

                if (cmd == gdbAdapter.D_CMD.EARTHQ_ADD)
                {
                    if (adp.bndrAdapter.GetEarthQ(key, _EarthQD))
                    {
                        this.AddItem(key, _EarthQD.strName);

                        strmax = (_EarthQD.strName.Length > strmax.Length) ? _EarthQD.strName : strmax;
                        if (strname == string.Empty)
                            strname = _EarthQD.strName;

                        bAny = true;
                    }
                }
                else if (cmd == gdbAdapter.D_CMD.EARTHQ_MFD)
                {
                    if (adp.bndrAdapter.GetEarthQ(key, _EarthQD))
                    {
                        this.SetItemStrByKey(key, _EarthQD.strName);

                        strmax = (_EarthQD.strName.Length > strmax.Length) ? _EarthQD.strName : strmax;

                        bAny = true;
                    }
                }
                else if (cmd == gdbAdapter.D_CMD.EARTHQ_DEL)
                {
                    this.DelItemByKey(key);
                    bAny = true;
                }
            }

            if (bAny)
            {
                this.RefreshItems();
                this.SetCurrentSelByStr(strname);
            }

            // Runs even when no command matched: if the selected text is empty and items exist,
            // index 0 is selected. For example, after the selected record is deleted, reselecting
            // by its old name finds no item; if GetCurSelStr then returns empty, the first
            // remaining item is chosen.
            string curText = this.GetCurSelStr();
            if (curText == string.Empty && this.Items.Count > 0)
            {
                this.SelectedIndex = 0;
                this.RefreshItems();
            }
        }
        #endregion

        /// <summary>
        /// Replays the buffer only for the _BUFFER_AFTER hint.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint != gdbAdapter.D_UPDATE._BUFFER_AFTER)
                return;

            UpdateBuffer();
        }
    }

}
