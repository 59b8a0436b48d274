/*
 * Shows one kind of attribute record in a drop-down list: GMAT, SPRO or DPRO, as chosen by
 * _typeAttr. The list is filtered by a per-kind list of allowed subtypes. The control can also
 * keep a paired EditAttr showing the key of the selected entry. The Change methods set the kind
 * and filter, then rebuild the list through Initialize. Update notices with the _BUFFER_AFTER hint
 * apply only the buffered commands that belong to the current kind. The _isUpdate flag stops
 * programmatic selections from being pushed to the edit box, and EditAttr's own flag stops the
 * echo in the other direction.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using gdbAdapter;
using gdbDriver;
using MLib;
using MAF;

namespace GTS2D_adp
{   
    public class ComboAttr : MComboBoxStrNData, DBUpdateConnector
    {
        #region componenets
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
            // ComboAttr
            // 
            this.components = new System.ComponentModel.Container();
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            base.DropDownHeight = 200;
        }
        #endregion
        #region Member
        /// <summary>
        /// Optional paired edit box; when set, user selection changes write the selected key into
        /// it through UpdateKey.
        /// </summary>
        EditAttr _edtAttr = null;
        /// <summary>
        /// Cleared by SetCurSelByKey for the length of a programmatic selection, so the
        /// SelectedIndexChanged handler does not forward that key to the edit box.
        /// </summary>
        bool _isUpdate = true;
        /// <summary>
        /// Starts as _GMAT, but the GMAT buffer and filter exist only after InitGmatData runs,
        /// either from a Change method or from a GMAT notice that needs them.
        /// </summary>
        ATTRTYPE _typeAttr = ATTRTYPE._GMAT;
        T_GMAT_BASE_CS _gmatD;
        T_SPRO_D_CS _sproD;
        T_DPRO_CS _dproD;
        List<D_GMAT_MODEL> _gmatType;
        List<D_SPRO_TYPE> _sproType;
        List<D_DPRO_TYPE> _dproType;

        /// <summary>
        /// Read only by the SPRO branch of Initialize; SPRO records added or modified through
        /// notifyUpdate are not checked against it.
        /// </summary>
        public bool _bExceptRigidLink = false;
        #endregion

        #region constructor
        public ComboAttr() : base()
        {
            InitializeComponent();

            if (base.DesignMode)
                return;

            OnlyRuntimeConstructor();
        }
        public ComboAttr(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();
            if (base.DesignMode)
                return;

            OnlyRuntimeConstructor();
        }
        private void OnlyRuntimeConstructor()
        {
            // The handler is attached only at runtime, because the constructors return before this
            // call when DesignMode is set.
            this.SelectedIndexChanged += new EventHandler(ComboAttr_SelectedIndexChanged);
        }
        ~ComboAttr()
        {
        }
        #endregion
        #region private Method
        void InitData()
        {
            if (_typeAttr == ATTRTYPE._GMAT)
                InitGmatData(null);
            if (_typeAttr == ATTRTYPE._SPRO)
                InitSproData(null);
            if (_typeAttr == ATTRTYPE._DPRO)
                InitDproData(null);
        }
        /// <summary>
        /// All three Init*Data methods follow one pattern: create the fetch buffer once, then
        /// either adopt the caller's filter list or refill the existing list with every enum value
        /// below _END.
        /// </summary>
        void InitGmatData(List<D_GMAT_MODEL> gmatType)
        {
            if (_gmatD == null)
                _gmatD = new T_GMAT_BASE_CS();

            // A non-null argument is adopted by reference, not copied, so later edits to the
            // caller's list change the filter.
            if (gmatType == null)
            {
                if (_gmatType == null)
                    _gmatType = new List<D_GMAT_MODEL>();
                // If an earlier call adopted a caller's list, this clears and refills that same
                // list object, so the caller's list changes too.
                _gmatType.Clear();
                for (D_GMAT_MODEL i = 0; i < D_GMAT_MODEL._END; i++)
                    _gmatType.Add(i);
            }
            else
                _gmatType = gmatType;
        }
        void InitSproData(List<D_SPRO_TYPE> sproType)
        {
            if (_sproD == null)
                _sproD = new T_SPRO_D_CS();

            if (sproType == null)
            {
                if (_sproType == null)
                    _sproType = new List<D_SPRO_TYPE>();
                _sproType.Clear();
                // Starts at _RES instead of 0, so any SPRO type valued below _RES is absent from
                // the default filter.
                for (D_SPRO_TYPE i = D_SPRO_TYPE._RES; 
                    i < D_SPRO_TYPE._END; i++)
                    _sproType.Add(i);
            }
            else
                _sproType = sproType;
        }
        void InitDproData(List<D_DPRO_TYPE> dproType)
        {
            if (_dproD == null)
                _dproD = new T_DPRO_CS();

            if (dproType == null)
            {
                if (_dproType == null)
                    _dproType = new List<D_DPRO_TYPE>();
                _dproType.Clear();
                for (D_DPRO_TYPE i = 0; i < D_DPRO_TYPE._END; i++)
                    _dproType.Add(i);
            }
            else
                _dproType = dproType;
        }
        void Initialize()
        {
            // The list is cleared before the kind is checked, so an unrecognised kind leaves the
            // box empty.
            base.ResetItem();
            DBAdapter _adp = DBAdapter.GetDocPoint();
            uint key = 0;
            if (_typeAttr == ATTRTYPE._GMAT)
            {
                uint[] aKey, aRefKey;
                int nCnt = _adp.attrAdapter.GetGmatKeyList(out aKey, out aRefKey);
                if (nCnt < 1)
                {
                   
                     // An empty GMAT key list returns here and skips the selection and edit-box
                     // steps below; the SPRO and DPRO branches do not check the count.
                     return;
                }

                foreach (uint _key in aKey)
                {
                    if (!_adp.attrAdapter.GetGmatBase(_key, _gmatD))
                        continue;
                    if (!_gmatType.Contains((D_GMAT_MODEL)_gmatD.nModel))
                        continue;

                    base.AddItem(_key, _gmatD.strName);
                }

                // The first key the adapter returned is chosen before any filtering, so it can
                // belong to a record that was not listed; a zero key counts as no key.
                if (aKey.Length > 0 && aKey[0] > 0)
                    key = aKey[0];
            }
            else if(_typeAttr == ATTRTYPE._SPRO)
            {
                uint[] aKey, aRefKey;
                _adp.attrAdapter.GetSproKeyList(out aKey, out aRefKey);
                
                foreach (uint _key in aKey)
                {
                    if (!_adp.attrAdapter.GetSpro(_key, _sproD))
                        continue;
                    if (!_sproType.Contains((D_SPRO_TYPE)_sproD.nElemType))
                        continue;
                    if (_bExceptRigidLink && _sproD.nElemType == (uint)D_SPRO_TYPE._RIGID_LINKS)
                        continue;
                    base.AddItem(_key, _sproD.strName);
                }

                if (aKey.Length > 0 && aKey[0] > 0)
                    key = aKey[0];
            }
            else if (_typeAttr == ATTRTYPE._DPRO)
            {
                uint[] aKey;
                _adp.attrAdapter.GetDproKeyList(out aKey);

                foreach (uint _key in aKey)
                {
                    if (!_adp.attrAdapter.GetDpro(_key, _dproD))
                        continue;
                    if (!_dproType.Contains((D_DPRO_TYPE)_dproD.nType))
                        continue;
                    base.AddItem(_key, _dproD.strName);
                }

                if (aKey.Length > 0 && aKey[0] > 0)
                    key = aKey[0];
            }

            // SetCurSelByKey suppresses the change handler, so the edit box is updated here
            // explicitly with the same key; _isUpdate is already true again at this point.
            if (key > 0)
            {
                SetCurSelByKey(key);
                if (_edtAttr != null && _isUpdate == true)
                {
                    _edtAttr.UpdateKey(key);
                }
            }

            // Setting index 0 afterwards, with _isUpdate true, can raise SelectedIndexChanged and
            // push the first listed key to the edit box, replacing the key chosen above.
            if (this.Items.Count > 0)
            {
                this.SelectedIndex = 0;
            }
        }
        #endregion

        #region public Method
        public void ChangeAttrType(ATTRTYPE nAttrType)
        {
            // The same kind returns without a reload. Since the kind starts as _GMAT, calling this
            // with _GMAT on a new control loads nothing, whereas ChangeGmatType always rebuilds.
            if (nAttrType == _typeAttr)
                return;

            this._typeAttr = nAttrType;
            InitData();
            Initialize();
        }

        public void ChangeGmatType(List<D_GMAT_MODEL> gmatType)
        {
            this._typeAttr = ATTRTYPE ._GMAT;
            InitGmatData(gmatType);
            Initialize();
        }

        public void ChangeSproType(List<D_SPRO_TYPE> sproType)
        {
            this._typeAttr = ATTRTYPE._SPRO;
            InitSproData(sproType);
            Initialize();
        }

        public void ChangeDproType(List<D_DPRO_TYPE> dproType)
        {
            this._typeAttr = ATTRTYPE._DPRO;
            InitDproData(dproType);
            Initialize();
        }

        /// <summary>
        /// Wraps the base selection so SelectedIndexChanged does not call back into the edit box.
        /// EditAttr instead calls SetCurrentSelByKey on its stored combo, so the handler does run
        /// then, and the flag set inside EditAttr.UpdateKey stops that from looping.
        /// </summary>
        public void SetCurSelByKey(uint key)
        {
            _isUpdate = false;
            base.SetCurrentSelByKey(key);
            _isUpdate = true;
        }
        /// <summary>
        /// The edit must be non-null because it is used at once: it immediately receives the
        /// currently selected key, which UpdateKey turns into 1 if it is 0.
        /// </summary>
        public void SetEdit(EditAttr edt)
        {
            _edtAttr = edt;
            _edtAttr.UpdateKey(base.GetCurSelKey());
        }
        #endregion

        #region override base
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
        #endregion

        #region event

        void ComboAttr_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (_edtAttr != null && _isUpdate == true)
            {
                _edtAttr.UpdateKey(base.GetCurSelKey());
            }
        }
        #endregion

        #region db notify
        /// <summary>
        /// Replays the adapter's buffered commands, but only commands of the current kind take
        /// effect; for example, while SPRO is shown, GMAT_ADD and DPRO_DEL entries fall through
        /// every branch and change nothing.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        { 
            if (lHint != D_UPDATE._BUFFER_AFTER)
                return;

            DBAdapter _adp = DBAdapter.GetDocPoint();

            int nCurrentIndex = _adp.NCurrentBufferSize;
            if (nCurrentIndex < 1)
                return;

            // The name to reselect starts empty and is overwritten by every add or modify of the
            // current kind, so the last such command decides the selection.
            string curName = "";
            string strMaxChar = "";

            bool bUpdate = false;
            for (int nUpdate = 0; nUpdate < nCurrentIndex; nUpdate++)
            {
                int nCmd = _adp.UpdateCommand[nUpdate];
                uint key = (uint)_adp.UpdateKey[nUpdate];
                bool isAlreadyExist = base.Exist(key);

                if (_typeAttr == ATTRTYPE._GMAT)
                {
                    // Only GMAT needs this check, because _typeAttr starts as _GMAT before
                    // InitGmatData has run; it becomes _SPRO or _DPRO only through methods that
                    // run the matching Init*Data first.
                    if (_gmatType == null)
                        InitGmatData(null);
                    if (_adp.UpdateCommand[nUpdate] == D_CMD.GMAT_ADD)
                    {
                        if (!_adp.attrAdapter.GetGmatBase(key, _gmatD)) continue;
                        if (!_gmatType.Contains((D_GMAT_MODEL)_gmatD.nModel)) continue;
                        base.AddItem(key, _gmatD.strName);
                        strMaxChar = _gmatD.strName.Length > strMaxChar.Length ? _gmatD.strName : strMaxChar;
                        bUpdate = true;
                        curName = _gmatD.strName;
                    }
                    else if (_adp.UpdateCommand[nUpdate] == D_CMD.GMAT_MFD)
                    {
                        if (!_adp.attrAdapter.GetGmatBase(key, _gmatD)) continue;
                        if (!_gmatType.Contains((D_GMAT_MODEL)_gmatD.nModel))
                        {
                            if (isAlreadyExist == true)
                            {
                                base.DelItemByKey(key);
                                bUpdate = true;
                            }
                        }
                        else
                        {
                            if (isAlreadyExist == true)
                            {
                                base.SetItemStrByKey(key, _gmatD.strName);
                            }
                            else
                            {
                                base.AddItem(key, _gmatD.strName);
                            }
                            strMaxChar = _gmatD.strName.Length > strMaxChar.Length ? _gmatD.strName : strMaxChar;

                            bUpdate = true;
                        }
                        // Set even when the modified record has left the filter and was just
                        // removed, so the final reselect then searches for a name that is not
                        // listed.
                        curName = _gmatD.strName;
                    }
                    else if (_adp.UpdateCommand[nUpdate] == D_CMD.GMAT_DEL)
                    {
                        // A delete removes the key without checking isAlreadyExist and leaves
                        // curName unchanged.
                        base.DelItemByKey(key);
                        bUpdate = true;
                    }
                }
                else if (_typeAttr == ATTRTYPE._SPRO)
                {
                    if (_adp.UpdateCommand[nUpdate] == D_CMD.SPRO_ADD)
                    {                        
                        if (!_adp.attrAdapter.GetSpro(key, _sproD)) continue;
                        if (!_sproType.Contains((D_SPRO_TYPE)_sproD.nElemType)) continue;

                        base.AddItem(key, _sproD.strName);
                        strMaxChar = _sproD.strName.Length > strMaxChar.Length ? _sproD.strName : strMaxChar;
                        bUpdate = true;
                        curName = _sproD.strName;
                    }
                    else if (_adp.UpdateCommand[nUpdate] == D_CMD.SPRO_MFD)
                    {
                        if (!_adp.attrAdapter.GetSpro(key, _sproD)) continue;
                        if (!_sproType.Contains((D_SPRO_TYPE)_sproD.nElemType))
                        {
                            if (isAlreadyExist == true)
                            {
                                base.DelItemByKey(key);
                                bUpdate = true;
                            }
                        }
                        else
                        {
                            if (isAlreadyExist == true)
                            {
                                base.SetItemStrByKey(key, _sproD.strName);
                            }
                            else
                            {
                                base.AddItem(key, _sproD.strName);
                            }
                            strMaxChar = _sproD.strName.Length > strMaxChar.Length ? _sproD.strName : strMaxChar;
                            bUpdate = true;
                        }
                        curName = _sproD.strName;
                    }
                    else if (_adp.UpdateCommand[nUpdate] == D_CMD.SPRO_DEL)
                    {
                        base.DelItemByKey(key);
                        bUpdate = true;
                    }
                }
                else if (_typeAttr == ATTRTYPE._DPRO)
                {
                    if (_adp.UpdateCommand[nUpdate] == D_CMD.DPRO_ADD)
                    {
                        if (!_adp.attrAdapter.GetDpro(key, _dproD)) continue;
                        if (!_dproType.Contains((D_DPRO_TYPE)_dproD.nType)) continue;
                        
                        base.AddItem(key, _dproD.strName);
                        strMaxChar = _dproD.strName.Length > strMaxChar.Length ? _dproD.strName : strMaxChar;
                        bUpdate = true;
                        curName = _dproD.strName;
                    }
                    else if (_adp.UpdateCommand[nUpdate] == D_CMD.DPRO_MFD)
                    {
                        if (!_adp.attrAdapter.GetDpro(key, _dproD)) continue;
                        if (!_dproType.Contains((D_DPRO_TYPE)_dproD.nType))
                        {
                            if (isAlreadyExist == true)
                            {
                                base.DelItemByKey(key);
                                bUpdate = true;
                            }
                        }
                        else
                        {
                            if (isAlreadyExist == true)
                            {
                                base.SetItemStrByKey(key, _dproD.strName);
                            }
                            else
                            {
                                base.AddItem(key, _dproD.strName);
                            }
                            strMaxChar = _dproD.strName.Length > strMaxChar.Length ? _dproD.strName : strMaxChar;
                            bUpdate = true;
                        }
                        curName = _dproD.strName;
                    }
                    else if (_adp.UpdateCommand[nUpdate] == D_CMD.DPRO_DEL)
                    {
                        base.DelItemByKey(key);
                        bUpdate = true;
                    }
                }
            }
            if (bUpdate == true)
            {
                RefreshItems();
                // When the buffer held only deletions, curName is still empty and the first item
                // is selected; for example, a GMAT_ADD of key 7 named Steel reselects Steel, while
                // a lone GMAT_DEL of key 3 selects index 0.
                if (curName == string.Empty)
                {
                    if (base.Items.Count > 0)
                    {
                        this.SelectedIndex = 0;
                    }
                }
                else
                    base.SetCurrentSelByStr(curName);
            }
        }
        #endregion
    }
}
