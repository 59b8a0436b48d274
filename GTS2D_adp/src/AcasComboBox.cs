/*
 * Fills a combo box with ACAS records read through the shared DBAdapter and keeps it in step with
 * database edits. ChangeAnalType sets the analysis-type filter and the exclusion flag, then
 * Initialize rebuilds the whole list. After that, each update notice with the _BUFFER_AFTER hint
 * runs UpdateBuffer, which replays the adapter's pending command and key buffers against the list.
 * The _acasD record is a single fetch buffer reused for every lookup. Notices arrive only while
 * the window handle exists, because the control connects to NotifyCtrl when the handle is created
 * and disconnects when it is destroyed.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using MLib;
using gdbAdapter;
using System;

namespace GTS2D_adp
{
    public class AcasComboBox : MComboBoxStrNData, DBUpdateConnector
    {
        #region components
        private System.ComponentModel.IContainer components;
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
            // AcasComboBox
            //             
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #region Members
        /// <summary>
        /// Reused as the output buffer for every GetAcas call, so its fields hold only the most
        /// recently fetched record; it stays null when the constructor sees DesignMode.
        /// </summary>
        T_ACAS_CS _acasD = null;
        /// <summary>
        /// Allowed analysis types. This is null until ChangeAnalType runs, and both Initialize and
        /// the add and modify branches of UpdateBuffer read it, so ChangeAnalType must be called
        /// before either.
        /// </summary>
        List<D_ANAL_TYPE> _analType;
        #endregion


        #region Constructor
        public AcasComboBox()
        {
            InitializeComponent();
            if (base.DesignMode)
                return;

            _acasD = new T_ACAS_CS();
        }
        public AcasComboBox(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();
            if (base.DesignMode)
                return;

            _acasD = new T_ACAS_CS();
        }
        ~AcasComboBox()
        {
        }
        #endregion
        #region Method
        /// <summary>
        /// When true, any key for which one of the four checks isKoacAcas, isDpacAcas, isPlacAcas
        /// or isLempAcas returns true is left out of the list.
        /// </summary>
        bool _isExcludeParamAnal = true;
        public void ChangeAnalType(List<D_ANAL_TYPE> analType,bool isExcludeParamAnal)
        {
            _isExcludeParamAnal = isExcludeParamAnal;
            // A null argument means every analysis type: the loop adds each enum value from 0 up
            // to, but not including, _END.
            if (analType == null)
            {
                _analType = new List<D_ANAL_TYPE>();
                for (D_ANAL_TYPE i = 0; i < D_ANAL_TYPE._END; i++)
                    _analType.Add(i);
            }
            else
            {
                _analType = analType;
            }
            Initialize();
        }
        private void Initialize()
        {
            DBAdapter _adp = DBAdapter.GetDocPoint();

            base.ResetItem();

            uint[] aKey;
            int nCnt = _adp.stagAdapter.GetAcasKeyList(out aKey);
            if (nCnt < 1)
                return;

            int countItem = 0;
            foreach (uint key in aKey)
            {
                if (!_adp.stagAdapter.GetAcas(key, _acasD))
                    continue;

                if (!_analType.Contains((D_ANAL_TYPE)_acasD.nAnalysisType)) continue;

                if (_isExcludeParamAnal)
                {
                    if (_adp.stagAdapter.isKoacAcas(key)) continue;
                    if (_adp.stagAdapter.isDpacAcas(key)) continue;
                    if (_adp.stagAdapter.isPlacAcas(key)) continue;
                    if (_adp.stagAdapter.isLempAcas(key)) continue;
                }

                base.AddItem(key, _acasD.strName);
                countItem++;
            }

            if (countItem > 0) this.SelectedIndex = 0;
        }
        #endregion

        public void UpdateBuffer()
        {
            DBAdapter _adp = DBAdapter.GetDocPoint();

            // Only the first NCurrentBufferSize entries of the parallel UpdateCommand and
            // UpdateKey lists are treated as pending; zero means there is nothing to apply.
            int nCurrentIndex = _adp.NCurrentBufferSize;
            if (nCurrentIndex < 1)
                return;

            int nBufferIndex = nCurrentIndex;

            int nCmdSize = _adp.UpdateCommand.Count;
            int nBufferIndexCmd = nCurrentIndex;

            int nBufferIndexKey = _adp.UpdateKey.Count;
            int nKeySize = _adp.UpdateKey.Count;
            int nCmdSize2 = _adp.UpdateCommand.Count;

            // The current text is saved so the same entry, matched by string, can be reselected
            // after the items are rebuilt; an add fills it only when the box showed nothing.
            string curName = this.Text;
            string strMaxChar = "";
            bool bUpdate = false;
            for (int nUpdate = 0; nUpdate < nCurrentIndex; nUpdate++)
            {
                int nCmd = _adp.UpdateCommand[nUpdate];
                uint key = (uint)_adp.UpdateKey[nUpdate];
                // Existence is checked before the command is applied, so a modify can choose
                // between renaming and adding, and a delete of a key that is not listed is
                // ignored.
                bool isAlreadyExist = base.Exist(key);

                if (nCmd == D_CMD.ACAS_ADD)
                {
                    if (!_adp.stagAdapter.GetAcas(key, _acasD)) continue;
                    if (!_analType.Contains((D_ANAL_TYPE)_acasD.nAnalysisType)) continue;
                    if (_isExcludeParamAnal)
                    {
                        if (_adp.stagAdapter.isKoacAcas(key)) continue;
                        if (_adp.stagAdapter.isDpacAcas(key)) continue;
                        if (_adp.stagAdapter.isPlacAcas(key)) continue;
                        if (_adp.stagAdapter.isLempAcas(key)) continue;
                    }
                    
                    base.AddItem(key, _acasD.strName);                    
                    strMaxChar = _acasD.strName.Length > strMaxChar.Length ? _acasD.strName : strMaxChar;
                    if (curName == string.Empty)
                        curName = _acasD.strName;

                    bUpdate = true;
                }
                else if (nCmd == D_CMD.ACAS_MFD)
                {
                    if (!_adp.stagAdapter.GetAcas(key, _acasD)) continue;
                    // A record whose analysis type has left the filter is removed if it was
                    // listed; if it was not listed, nothing changes.
                    if (!_analType.Contains((D_ANAL_TYPE)_acasD.nAnalysisType))
                    {
                        if (isAlreadyExist == true)
                        {
                            base.DelItemByKey(key);
                            bUpdate = true;
                        }
                    }
                    else
                    {
                        // The same four exclusion checks used on add are applied here.
                        bool isParamAnal = false;
                        if (_isExcludeParamAnal)
                        {
                            if (_adp.stagAdapter.isKoacAcas(key)) isParamAnal = true;
                            if (_adp.stagAdapter.isDpacAcas(key)) isParamAnal = true;
                            if (_adp.stagAdapter.isPlacAcas(key)) isParamAnal = true;
                            if (_adp.stagAdapter.isLempAcas(key)) isParamAnal = true;
                        }

                        if (isParamAnal == true && isAlreadyExist != false)
                        {
                            base.DelItemByKey(key);
                            bUpdate = true;
                            continue;
                        }
                        if (isParamAnal == true) continue;


                        // Otherwise a modify renames the item when it is listed and adds it when
                        // it is not, which covers a record whose type has just entered the filter.
                        if (isAlreadyExist == true)
                        {
                            base.SetItemStrByKey(key, _acasD.strName);
                        }
                        else
                        {
                            base.AddItem(key, _acasD.strName);
                        }

                        strMaxChar = _acasD.strName.Length > strMaxChar.Length ? _acasD.strName : strMaxChar;
                        bUpdate = true;
                    }
                }
                else if (nCmd == D_CMD.ACAS_DEL)
                {
                    if (isAlreadyExist == true)
                    {
                        base.DelItemByKey(key);
                        bUpdate = true;
                    }
                }
            }
            // RefreshItems and the reselect run once after the whole buffer rather than once per
            // command, and only if some command changed the list.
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

            // Connecting here and disconnecting in OnHandleDestroyed ties notice delivery to the
            // handle's lifetime; a recreated handle connects again.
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
