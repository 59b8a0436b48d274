/*
 * Keeps a list of the keys of objects selected in the connected document and shows them as the
 * control's text. SetSelectionMode(true) clears the list and registers this instance as a
 * selection observer. Each later notification refills the list with the current keys of the chosen
 * type, either all of them or just one, then rebuilds the text. For node selections, it also
 * writes the first node's coordinates to the command line.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using SWX_db;
using MLib;
using gdbApi;
using gdbAdapter;

namespace GTS2D_adp
{
    public class MouseEditQuery : MEditUnit, ObserverSelect
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #region 프로퍼티 
        private bool _select = false;
        public bool IsSelect
        {
            get { return _select; }
            set { _select = value; }
        }

        /// <summary>
        /// The object type queried on each notification; SetObjectType changes it for later
        /// notifications only.
        /// </summary>
        private SelectType _selectableType = SelectType._SHAPE;
        private List<uint> _selectedKeyList = new List<uint>();

        public List<uint> SelectList
        {
            get { return _selectedKeyList; }
            set { _selectedKeyList = value; }
        }

        /// <summary>
        /// When true, a notification takes every selected key; when false, it takes one key.
        /// </summary>
        private bool _isMultiSelection = true;

        public bool IsMultiSelection
        {
            get { return _isMultiSelection; }
            set { _isMultiSelection = value; }
        }

		#endregion 

        public MouseEditQuery()
		{
			InitializeComponent();
		}

        public void SetObjectType(SelectType selectableType)
        {
            _selectableType = selectableType;
        }

        public void UpdateText()
        {
            int nCount = _selectedKeyList.Count;
            // The text is rebuilt from scratch, with a space after each key, so keys 3 and 17 give
            // "3 17 " and an empty list gives "".
            this.Text = "";
            if (nCount > 0)
            {
                foreach (uint key in _selectedKeyList)
                {
                    this.Text += string.Format("{0}", key);
                    this.Text += " ";
                }
            }
        }

        public void SetSelectionMode(bool bSel)
        {
            _select = bSel;

            if (_select)
            {
                // Attaching after the clear means the first notification starts from an empty
                // list.
                _selectedKeyList.Clear();

                DBAdapter docPoint = DBAdapter.GetDocPoint();
                docPoint.SelectControl.AttachObserver(this);
                UpdateText();
            }
        }

        public uint GetKey()
        {
            // Returns 0 for an empty list, so callers can't tell "no selection" from a real key of
            // 0.
            if (_selectedKeyList.Count < 1)
                return 0;

            return _selectedKeyList[0];
        }

        #region ObserverSelect 멤버

        void ObserverSelect.notify(SelectionNotify selNotify)
        {
            uint key = 0;

            DBAdapter docPoint = DBAdapter.GetDocPoint();
            // Without a DB connection the list and text are left as they were.
            if (!docPoint.isConnectDB()) return;

            if (IsMultiSelection)
            {
                uint[] keyArray = docPoint.SelectControl.GetCurSelectKeyArray(_selectableType);
                _selectedKeyList.Clear();

                foreach (uint selKey in keyArray)
                {
                    _selectedKeyList.Add(selKey);
                }
            }
            else
            {
                // If no object of the type is selected, the previous single key and its text stay
                // unchanged.
                if (!docPoint.SelectControl.GetCurSelectKey(_selectableType, out key))
                    return;

                _selectedKeyList.Clear();
                _selectedKeyList.Add(key);

            }

            UpdateText();

            {
                string msg = string.Empty;
                {
                    T_NODE_CS node;
                    if (_selectableType == SelectType._NODE)
                    {
                        node = new T_NODE_CS();
                        // Only the first key is looked up, so in multi-selection mode only one
                        // node is reported; on failure the text is already updated but no message
                        // is written.
                        if (!docPoint.meshAdapter.GetNode(GetKey(), node))
                            return;

                        msg = string.Format("X : {0}, Z : {1}", node.x, node.z);
                    }

                    if (msg != string.Empty)
                    {
                        docPoint.CtrlManager.GetCommandLine().CommandMessageOut(msg);
                    }
                }


            }


        }

        #endregion


    }
}
