/*
 * Collects the keys of objects selected in the view for one selection type and shows them in the
 * edit as space-separated numbers. SetSelectionMode(true) clears the list and attaches the control
 * as an observer of the adapter's SelectControl. Selection notices then add or remove keys through
 * the SelectUpdate overloads, and each call ends with UpdateText.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using MLib;
using MAF;
using gdbAdapter;
namespace GTS2D_adp
{
    public class MouseEdit : MEditUnit, ObserverSelect
    {
        #region components
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The selection type to collect; while it is _OFF, every SelectUpdate call leaves the list
        /// unchanged.
        /// </summary>
        G2D_SELECT_OPTION _selectType = G2D_SELECT_OPTION._OFF;
        bool _select = false;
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

        #region Attribute
        public bool IsSelect
        {
            get { return _select; }
            set { _select = value; }
        }
        List<uint> _selectList = new List<uint>();
        /// <summary>
        /// The setter replaces the list object itself, so later selections and clears act on
        /// whatever list was assigned.
        /// </summary>
        public List<uint> SelectList
        {
            get { return _selectList; }
            set { _selectList = value; }
        }

        bool _isMultiSelection = true;
        public bool IsMultiSelection
        {
            get { return _isMultiSelection; }
            set { _isMultiSelection = value; }
        }
        #endregion


        public MouseEdit() : base()
        {
            InitializeComponent();
        }
        public void SetObjectType(G2D_SELECT_OPTION SelectType)
        {
            _selectType = SelectType;
        }
        public void UpdateText()
        {
            int nCnt = _selectList.Count;
            // The text is rebuilt from scratch each time; keys 3 and 8 give the text "3 8 " with a
            // trailing space.
            this.Text = "";
            if (nCnt > 0)
            {
                foreach (uint key in _selectList)
                {
                    this.Text += string.Format("{0}", key);
                    this.Text += " ";
                }
            }
        }

        public void SetSelectionMode(bool bSel)
        {
            _select = bSel;
            if (_select == true)
            {
                _selectList.Clear();
                DBAdapter _adp = DBAdapter.GetDocPoint();
                // The list is cleared before attaching, so only selections reported after this
                // call are collected.
                _adp.SelectControl.AttachObserver(this);
                this.UpdateText();
            }
        }

        public uint GetKey()
        {
            if (_selectList.Count < 1)
                return 0;

            return _selectList[0];
        }

        public void GetKeyList(out uint[] aKey)
        {
            int nCnt = _selectList.Count;
            aKey = new uint[nCnt]; 
            for (int i = 0; i < nCnt; i++)
            {
                aKey[i]= _selectList[i];
            }
        }

        #region 선택 동기화
        public void SelectUpdate(bool bSel, G2D_SELECT_OPTION SelType, uint SelKey, System.Object sender)
        {
            if (SelType == G2D_SELECT_OPTION._OFF ||
                _selectType == G2D_SELECT_OPTION._OFF)
                return;

            if(SelType != _selectType)
                return;

            // Multi mode adds without checking for duplicates, so a key selected twice is listed
            // twice, and a deselect removes one occurrence.
            if (IsMultiSelection)
            {
                if (bSel)
                {
                    _selectList.Add(SelKey);                   
                }
                else
                {
                    _selectList.Remove(SelKey);                    
                }
            }
            else
            {
                // Single mode keeps at most one key by overwriting slot 0; a deselect notice
                // leaves that key in place.
                if (bSel)
                {
                    if (_selectList.Count > 0)
                        _selectList[0] = SelKey;
                    else
                        _selectList.Add(SelKey);
                 }
            }

            UpdateText();
        }

        public void SelectUpdate(bool bSel, int nSize, G2D_SELECT_OPTION[] aSelType, uint[] aSelKey, System.Object sender)
        {
            // nSize must not exceed the length of either array. This overload ignores
            // IsMultiSelection: every matching entry is added or removed, even in single mode.
            for(int n = 0; n < nSize; n ++)
            {
                if (aSelType[n] == G2D_SELECT_OPTION._OFF ||
                    _selectType == G2D_SELECT_OPTION._OFF)
                    continue ;

                if (aSelType[n] != _selectType)
                    continue;

                if (bSel)
                {
                    _selectList.Add(aSelKey[n]);
                }
                else
                {
                    _selectList.Remove(aSelKey[n]);
                }
            }

            UpdateText();
        }

        public void DeleteAllKey()
        {
            _selectList.Clear();
        }
   
        void ObserverSelect.notify(SelectionNotify selNotify)
        {
        }


        #endregion
    }
}
