/*
 * A Windows Forms text box that shows the node or element keys of a post-processing selection and
 * lets the user type them. When its window handle is created, it gets its own selection group from
 * the database adapter's selection control and registers itself as an observer of that group.
 * Whenever its form is activated, and editing is not paused, that group becomes current again; a
 * SelectChanged notification reloads the keys and rewrites the text. When text typed by the user
 * loses focus, the text is parsed and checked against the DB connection and the mesh keys, then
 * sent to the view as the new selection; if a check fails, ValidationCheckFailed is raised and
 * focus is pulled back. The array selectedKeyList is the shared state that is read or replaced by
 * the DB calls, the text and the sort methods, and a group ID of -1 means no group is held.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;

using GTS2D_adp;

using gdbAdapter;

namespace GTS2D_post
{
    public class PostMouseEdit : StateTextBox, ObserverPostSelect
    {
        /// <summary>
        /// Raised by OnValidating with the code of the first check that failed; the selection is
        /// not sent to the view in that case.
        /// </summary>
        public event ValidationCheckFailEventHandler ValidationCheckFailed;

        /// <summary>
        /// Chooses the filter and select type passed to the selection control, and the mesh key
        /// list used for checks and sorting.
        /// </summary>
        private PostResultEntityType entityType;

        /// <summary>
        /// True makes new picks add to the selection (Add); false makes them replace it (Assign).
        /// See SetMultiSelectToDB.
        /// </summary>
        private bool bMultiSelect = true;
        /// <summary>
        /// Keys in display order, starting empty. Loads and parses replace the whole array, while
        /// the sort methods overwrite it in place.
        /// </summary>
        private uint[] selectedKeyList = new uint[0];
        /// <summary>
        /// Selection group owned by this control. BeginSelectGroup allocates it, and EndSelectGroup
        /// releases it and sets it back to -1.
        /// </summary>
        private int m_nGroupID = -1;

        /// <summary>
        /// When true, activating the form does not make this control's group current.
        /// </summary>
        private bool bEditPause;

        private bool bRealTimeParsing;
        /// <summary>
        /// Set only by text changes made while the box has focus, so text rewritten by code while
        /// unfocused does not trigger validation on the next focus loss.
        /// </summary>
        private bool bTextChangedByUserInput;

        /// <summary>
        /// Form whose Activated event is hooked; kept so the handler can be moved to a new form or
        /// removed when the handle is destroyed.
        /// </summary>
        private Form _form;

        [DefaultValue(PostResultEntityType.Node)]
        [Category("PostMouseEdit")]
        [Description("선택하고자 하는 타입")]
        public bool EditPause
        {
            get { return bEditPause; }
            set
            {
                if (bEditPause == value)
                    return;

                bEditPause = value;

            }
        }

        public PostResultEntityType EntityType
        {
            get
            {
                return entityType;
            }
            set
            {
                if (entityType == value)
                    return;

                entityType = value;
                // At design time the value is only stored. At run time a group is made if none
                // exists, the filter is applied if this group is current, and keys are reloaded
                // for the new type, which also rewrites the text.
                if (ProgramGlobal.InRunTime)
                {
                    if (m_nGroupID == -1)
                    {
                        BeginSelectGroup();
                    }
                    SetCurrentFilter();
                    UpdateSelectedKeyList();
                }
            }
        }

        [Description("멀티 셀렉트 여부")]
        [Category("PostMouseEdit")]
        [DefaultValue(true)]
        public bool MultiSelect
        {
            get
            {
                return bMultiSelect;
            }
            set
            {
                if (bMultiSelect == value)
                    return;

                bMultiSelect = value;
                // The DB is updated only when this control's group is current; MultiSelectChanged
                // checks this.
                if (ProgramGlobal.InRunTime)
                {
                    MultiSelectChanged();
                }
            }
        }

        [Category("PostMouseEdit")]
        [Description("키보드 입력시 실시간 파싱")]
        [DefaultValue(false)]
        public bool RealTimeParsing
        {
            get
            {
                return bRealTimeParsing;
            }
            set
            {
                if (bRealTimeParsing == value)
                    return;

                bRealTimeParsing = value;
            }
        }


        /// <summary>
        /// Returns a copy, so callers cannot change the internal array.
        /// </summary>
        public uint[] GetSelectedKeyList()
        {
            return selectedKeyList.ToArray();
        }

        /// <summary>
        /// Nodes are ordered by their x coordinate and elements by the mean x of their nodes; for
        /// other entity types, or with no DB connection, the order is left unchanged. For example,
        /// an element with nodes at x = 0, 2 and 4 is keyed 2.
        /// </summary>
        public void SortByXAxis(bool isAcending)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
            {
                return;
            }

            List<KeyValuePair<uint, double>> aKeyValuePairList = new List<KeyValuePair<uint, double>>(selectedKeyList.Length);
            if (EntityType == PostResultEntityType.Node)
            {
                // A single node object is reused and refilled by each GetNode call.
                T_NODE_CS node = new T_NODE_CS();
                foreach (var key in selectedKeyList)
                {
                    // A key whose node cannot be found is left out of the pairs to sort.
                    if (docPoint.meshAdapter.GetNode(key, node))
                    {
                        aKeyValuePairList.Add(new KeyValuePair<uint, double>(key, node.x));
                    }
                }
            }
            else if (EntityType == PostResultEntityType.Elem1D || EntityType == PostResultEntityType.Elem2D || EntityType == PostResultEntityType.Elem3D || EntityType == PostResultEntityType.ElemSuppt)
            {
                T_ELEM_CS elem = new T_ELEM_CS();
                T_NODE_CS node = new T_NODE_CS();
                foreach (var key in selectedKeyList)
                {
                    if (docPoint.meshAdapter.GetElem(key, elem))
                    {
                        double accumX = 0;
                        foreach (var nodeKey in elem.aNodeK)
                        {
                            if (docPoint.meshAdapter.GetNode(nodeKey, node))
                            {
                                accumX += node.x;
                            }
                        }
                        // The sum is divided by the element's node count to give the mean
                        // coordinate used as the sort value.
                        aKeyValuePairList.Add(new KeyValuePair<uint, double>(key, accumX / elem.aNodeK.Count));
                    }
                }
            }
            else
            {
                return;
            }

            // Writes the sorted keys back, then rewrites the text so the display shows the new
            // order.
            KeyValuePairToSortedSelectedKeyList(aKeyValuePairList, isAcending);
            UpdateText();
        }

        /// <summary>
        /// Same as SortByXAxis, but uses the z coordinate: nodes by z, elements by the mean z of
        /// their nodes.
        /// </summary>
        public void SortByZAxis(bool isAcending)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
            {
                return;
            }

            List<KeyValuePair<uint, double>> aKeyValuePairList = new List<KeyValuePair<uint, double>>(selectedKeyList.Length);
            if (EntityType == PostResultEntityType.Node)
            {
                T_NODE_CS node = new T_NODE_CS();
                foreach (var key in selectedKeyList)
                {
                    if (docPoint.meshAdapter.GetNode(key, node))
                    {
                        aKeyValuePairList.Add(new KeyValuePair<uint, double>(key, node.z));
                    }
                }
            }
            else if (EntityType == PostResultEntityType.Elem1D || EntityType == PostResultEntityType.Elem2D || EntityType == PostResultEntityType.Elem3D || EntityType == PostResultEntityType.ElemSuppt)
            {
                T_ELEM_CS elem = new T_ELEM_CS();
                T_NODE_CS node = new T_NODE_CS();
                foreach (var key in selectedKeyList)
                {
                    if (docPoint.meshAdapter.GetElem(key, elem))
                    {
                        double accumZero = 0;
                        foreach (var nodeKey in elem.aNodeK)
                        {
                            if (docPoint.meshAdapter.GetNode(nodeKey, node))
                            {
                                accumZero += node.z;
                            }
                        }
                        aKeyValuePairList.Add(new KeyValuePair<uint, double>(key, accumZero / elem.aNodeK.Count));
                    }
                }
            }
            else
            {
                return;
            }

            KeyValuePairToSortedSelectedKeyList(aKeyValuePairList, isAcending);
            UpdateText();
        }

        /// <summary>
        /// Overwrites selectedKeyList in place from index 0 in sorted order. The callers build the
        /// pair list from that array, so it never holds more entries than the array has slots.
        /// </summary>
        void KeyValuePairToSortedSelectedKeyList(List<KeyValuePair<uint, double>> aKeyValuePairList, bool isAcending)
        {
            aKeyValuePairList.Sort(new KeyValuePairComparer(isAcending));

            int i = 0;
            foreach (var keyValuePair in aKeyValuePairList)
            {
                selectedKeyList[i++] = keyValuePair.Key;
            }
        }

        /// <summary>
        /// Orders pairs by their double value, in either direction. Equal values compare as 0, and
        /// List.Sort is not stable, so keys with the same coordinate may swap places.
        /// </summary>
        private class KeyValuePairComparer : IComparer<KeyValuePair<uint, double>>
        {
            private bool isAcending;
            public KeyValuePairComparer(bool isAcending)
            {
                this.isAcending = isAcending;
            }

            #region IComparer<KeyValuePair<uint,double>> 멤버

            /// <summary>
            /// Example: values 1.0 and 2.0 give -1 when ascending (x first) and 1 when descending
            /// (y first).
            /// </summary>
            public int Compare(KeyValuePair<uint, double> x, KeyValuePair<uint, double> y)
            {
                if (x.Value > y.Value)
                {
                    return isAcending ? 1 : -1;
                }
                else if (x.Value == y.Value)
                {
                    return 0;
                }
                else //< 
                {
                    return isAcending ? -1 : 1;
                }
            }

            #endregion
        }


        /// <summary>
        /// Pushes the multiselect flag to the selection control and pairs it with a boolean op: Add
        /// when multiselect is on, Assign when it is off.
        /// </summary>
        private void SetMultiSelectToDB()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
            {
                return;
            }

            docPoint.PostSelectControl.SetMultiSelectMode(bMultiSelect);
            if (bMultiSelect)
            {
                docPoint.PostSelectControl.SetSelectBoolOp(PostSelectBoolOp.Add);
            }
            else
            {
                docPoint.PostSelectControl.SetSelectBoolOp(PostSelectBoolOp.Assign);
            }
        }

        /// <summary>
        /// Makes sure the group exists (or makes it current) before registering, so notify calls
        /// arrive for this control's group ID.
        /// </summary>
        void AttachObserver()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
            {
                return;
            }

            BeginSelectGroup();

            docPoint.PostSelectControl.AttachObserver(this, m_nGroupID);
        }

        /// <summary>
        /// Only unregisters the observer; releasing the group is left to EndSelectGroup, which
        /// OnHandleDestroyed calls right after.
        /// </summary>
        void DettachObserver()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
            {
                return;
            }

            docPoint.PostSelectControl.DettachObserver(this);
        }

        /// <summary>
        /// The first call allocates a group, makes it current, sets its filter and multiselect
        /// mode, and seeds it with the keys the box already holds. Later calls only make the
        /// existing group current again.
        /// </summary>
        void BeginSelectGroup()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
            {
                return;
            }

            if (m_nGroupID == -1)
            {
                PostSelectType selFilter = EntityTypeToSelectFilter(entityType);

                // GetNewGroup writes the new ID into m_nGroupID through ref, which marks the group
                // as allocated.
                docPoint.PostSelectControl.GetNewGroup(ref m_nGroupID);

                docPoint.PostSelectControl.SetCurrentGroup(m_nGroupID);
                docPoint.PostSelectControl.SetCurrentSelectFilter(selFilter);

                SetMultiSelectToDB();

                docPoint.PostSelectControl.SetSelectedKey(selFilter, GetSelectedKeyList());
            }
            else
            {
                docPoint.PostSelectControl.SetCurrentGroup(m_nGroupID);
            }
        }

        /// <summary>
        /// If this group is current, the default group is made current first, so a released group
        /// is not left current. The ID is then released.
        /// </summary>
        void EndSelectGroup()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
            {
                return;
            }

            if (m_nGroupID == docPoint.PostSelectControl.GetCurrentGroupID())
            {
                docPoint.PostSelectControl.SetDefaultGroup();
            }

            // m_nGroupID is reset to -1 after release.
            if (m_nGroupID != -1)
            {
                docPoint.PostSelectControl.ReleaseGroup(m_nGroupID);
                m_nGroupID = -1;
            }
        }

        /// <summary>
        /// Changes the filter only while this control's group is current, so another control's
        /// group keeps its filter.
        /// </summary>
        void SetCurrentFilter()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
            {
                return;
            }

            if (m_nGroupID != docPoint.PostSelectControl.GetCurrentGroupID())
            {
                return;
            }

            PostSelectType selFilter = EntityTypeToSelectFilter(entityType);
            docPoint.PostSelectControl.SetCurrentSelectFilter(selFilter);
        }

        /// <summary>
        /// Without a connection the keys are cleared; otherwise the current selection is read for
        /// the select type, which is ElemAll for every element kind. Either way the text is
        /// rewritten.
        /// </summary>
        void UpdateSelectedKeyList()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
            {
                ClearSelectedKeyList();
            }
            else
            {
                PostSelectType selType = EntityTypeToSelectType(entityType);
                selectedKeyList = docPoint.PostSelectControl.GetCurSelectKeyArray(selType);
            }

            UpdateText();
        }

        /// <summary>
        /// Keys are written separated by a space; parsing accepts a space or a comma.
        /// </summary>
        public static readonly char PrimaryDelimiter = ' ';
        public static readonly char[] Delimiters = { PrimaryDelimiter, ',' };
        /// <summary>
        /// Each key is followed by one delimiter, so keys 3 and 7 give "3 7 ". IsSelectedKeyExist
        /// relies on this trailing delimiter when it searches the text.
        /// </summary>
        void UpdateText()
        {
            if (selectedKeyList.Length == 0)
            {
                this.Text = string.Empty;
            }

            StringBuilder sb = new StringBuilder(selectedKeyList.Length * 2);
            foreach (var key in selectedKeyList)
            {
                int iKey = (int)key;
                sb.Append(iKey);
                sb.Append(PrimaryDelimiter);
            }

            this.Text = sb.ToString();
        }

        /// <summary>
        /// Sends the keys to the view with an empty label list. If there is no connection, or the
        /// view rejects the list, the keys and the text are cleared.
        /// </summary>
        void SetSelectedKeyListToDB()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
            {
                ClearSelectedKeyList();
                UpdateText();
            }
            else
            {
                List<uint> aUKeys = selectedKeyList.ToList();
                List<int> aLabels = new List<int>(0);
                int selType = (int)EntityTypeToSelectType(entityType);

                if (!docPoint.postViewAdapter.SetSelectionList(aUKeys, aLabels, selType))
                {
                    ClearSelectedKeyList();
                    UpdateText();
                }
            }
        }

        /// <summary>
        /// Splits the text on spaces and commas, dropping empty pieces. The first token that is not
        /// a uint stops parsing, is highlighted, and returns false with the keys unchanged. On
        /// success, duplicates are dropped through the HashSet, and the keys are replaced and
        /// rewritten in normal form. For example, "5, 3,5" gives keys 5 and 3; "-2" or "a1" fails.
        /// </summary>
        bool ParseText()
        {
            string[] aKey = this.Text.Split(Delimiters, StringSplitOptions.RemoveEmptyEntries);
            string failedKey = null;
            HashSet<uint> aSelectedKey = new HashSet<uint>();
            foreach (string key in aKey)
            {
                uint num;
                if (!uint.TryParse(key, out num))
                {
                    failedKey = key;
                    break;
                }

                aSelectedKey.Add(num);
            }

            if (failedKey == null)
            {
                selectedKeyList = aSelectedKey.ToArray();
                UpdateText();

                return true;
            }
            else
            {
                // IndexOf finds the first occurrence of the token's text, and that span is
                // highlighted.
                int nSelStart = this.Text.IndexOf(failedKey);
                this.Select(nSelStart, failedKey.Length);

                return false;
            }
        }

        bool IsConnectDB()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            return docPoint.isConnectDB();
        }

        /// <summary>
        /// Fetches every node or element key in the mesh and checks each selected key against them.
        /// The first missing key is highlighted and false is returned. An empty selection passes;
        /// for other entity types the reference list is empty, so any key fails.
        /// </summary>
        bool IsSelectedKeyExist()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
            {
                return false;
            }

            uint[] aUKey;
            switch (entityType)
            {
                case PostResultEntityType.Node:
                    docPoint.meshAdapter.GetNodeKeyList(out aUKey);
                    break;
                case PostResultEntityType.Elem1D:
                case PostResultEntityType.Elem2D:
                case PostResultEntityType.Elem3D:
                case PostResultEntityType.ElemSuppt:
                    docPoint.meshAdapter.GetElemKeyList(out aUKey);
                    break;
                default:
                    aUKey = new uint[0];
                    break;
            }

            HashSet<uint> aUKeyHashSet = new HashSet<uint>(aUKey);
            foreach (var key in selectedKeyList)
            {
                if (!aUKeyHashSet.Contains(key))
                {
                    // Searches for the key followed by the delimiter, matching the form ParseText
                    // wrote just before this check.
                    int nSelStart = this.Text.IndexOf(key.ToString() + PrimaryDelimiter);
                    this.Select(nSelStart, key.ToString().Length);

                    return false;
                }
            }

            return true;
        }

        void ClearSelectedKeyList()
        {
            selectedKeyList = new uint[0];
        }

        /// <summary>
        /// This mapping separates element dimensions for the selection filter. ElemSuppt maps to
        /// ElemAll, and unknown types map to None.
        /// </summary>
        PostSelectType EntityTypeToSelectFilter(PostResultEntityType entityType)
        {
            switch (entityType)
            {
                case PostResultEntityType.Node: return PostSelectType.Node;
                case PostResultEntityType.Elem1D: return PostSelectType.Elem1D;
                case PostResultEntityType.Elem2D: return PostSelectType.Elem2D;
                case PostResultEntityType.Elem3D: return PostSelectType.Elem3D;
                case PostResultEntityType.ElemSuppt: return PostSelectType.ElemAll;
            }

            return PostSelectType.None;
        }

        /// <summary>
        /// Unlike the filter mapping, all element kinds map to ElemAll here; this type is used when
        /// reading or writing key arrays.
        /// </summary>
        PostSelectType EntityTypeToSelectType(PostResultEntityType entityType)
        {
            switch (entityType)
            {
                case PostResultEntityType.Node: return PostSelectType.Node;
                case PostResultEntityType.Elem1D: return PostSelectType.ElemAll;
                case PostResultEntityType.Elem2D: return PostSelectType.ElemAll;
                case PostResultEntityType.Elem3D: return PostSelectType.ElemAll;
                case PostResultEntityType.ElemSuppt: return PostSelectType.ElemAll;
            }

            return PostSelectType.None;
        }

        /// <summary>
        /// Reverse of the filter mapping, with ElemAll mapping back to ElemSuppt. Other values
        /// return false and set Invalid.
        /// </summary>
        bool PostSelectTypeToEntityType(PostSelectType selectType, out PostResultEntityType entityType)
        {
            switch (selectType)
            {
                case PostSelectType.Node:
                    entityType = PostResultEntityType.Node;
                    return true;

                case PostSelectType.Elem1D:
                    entityType = PostResultEntityType.Elem1D;
                    return true;

                case PostSelectType.Elem2D:
                    entityType = PostResultEntityType.Elem2D;
                    return true;

                case PostSelectType.Elem3D:
                    entityType = PostResultEntityType.Elem3D;
                    return true;

                case PostSelectType.ElemAll:
                    entityType = PostResultEntityType.ElemSuppt;
                    return true;

                default:
                    entityType = PostResultEntityType.Invalid;
                    return false;
            }
        }

        /// <summary>
        /// Pushes the new multiselect mode only while this control's group is current, so another
        /// group's mode stays as it is.
        /// </summary>
        void MultiSelectChanged()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
            {
                return;
            }

            if (docPoint.PostSelectControl.GetCurrentGroupID() != m_nGroupID)
            {
                return;
            }

            SetMultiSelectToDB();
        }

        /// <summary>
        /// Which validation check failed, in the order OnValidating runs them.
        /// </summary>
        public enum ErrorCodes
        {
            ParsingError, /* 숫자를 파싱할 수 없음 */
            DisonnectedDB, /* DB에 연결되어 있지 않음 */
            KeyNotExist /* DB에 존재하지 않는 키 */
        }

        /// <summary>
        /// Carries the error code to ValidationCheckFailed handlers.
        /// </summary>
        public class ValidationCheckFailEventArgs : EventArgs
        {
            ErrorCodes errorCode;
            public ValidationCheckFailEventArgs(ErrorCodes errorCode)
            {
                this.errorCode = errorCode;
            }
            public ErrorCodes ErrorCode
            {
                get { return errorCode; }
            }
        }
        public delegate void ValidationCheckFailEventHandler(object sender, ValidationCheckFailEventArgs e);

        /// <summary>
        /// Attaching when the handle is created gives the control its group and observer as soon as
        /// its window exists.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            AttachObserver();
        }

        /// <summary>
        /// FindForm returns null until the control is parented, so the hook is made during layout.
        /// A form change moves the handler to the new form, and each form is hooked only once.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);

            Form f = FindForm();
            if (f == null)
            {
                return;
            }

            if (_form != null && f != _form)
            {
                _form.Activated -= OnFormActivated;
                _form = null;
            }

            if (_form == null)
            {
                f.Activated += OnFormActivated;
                _form = f;
            }
        }

        /// <summary>
        /// Unregisters, releases the group, then unhooks the form, so no notifications or
        /// activations reach a destroyed control.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

            DettachObserver();

            EndSelectGroup();

            if (_form != null)
            {
                _form.Activated -= OnFormActivated;
                _form = null;
            }
        }

        /// <summary>
        /// Escape empties the box. If it held text, the change happens while focused, so the next
        /// focus loss validates empty text; that passes and sends an empty selection.
        /// </summary>
        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            base.OnPreviewKeyDown(e);

            if (e.KeyCode == Keys.Escape)
            {
                this.Text = string.Empty;

                this.CausesValidation = false;
            }
        }

        /// <summary>
        /// Only changes made while focused count as user input; this keeps the rewrites done by
        /// UpdateText while unfocused from triggering validation.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            if (Focused)
            {
                bTextChangedByUserInput = true;
            }
        }

        /// <summary>
        /// Runs the checks in order (parse, connection, key existence); the first failure raises
        /// the event and returns false. Only when all checks pass is the selection sent to the
        /// view.
        /// </summary>
        bool OnValidating()
        {
            ValidationCheckFailEventArgs eArgs = null;

            if (!ParseText())
            {
                eArgs = new ValidationCheckFailEventArgs(ErrorCodes.ParsingError);
            }
            else if (!IsConnectDB())
            {
                eArgs = new ValidationCheckFailEventArgs(ErrorCodes.DisonnectedDB);
            }
            else if (!IsSelectedKeyExist())
            {
                eArgs = new ValidationCheckFailEventArgs(ErrorCodes.KeyNotExist);
            }

            if (eArgs != null)
            {
                if (ValidationCheckFailed != null)
                {
                    ValidationCheckFailed(this, eArgs);
                }

                return false;
            }

            SetSelectedKeyListToDB();
            return true;
        }

        /// <summary>
        /// Validates only after user edits. On failure, focus is taken back and the flag is set
        /// again, so the rejected text is checked again on the next focus loss.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);

            if (bTextChangedByUserInput)
            {
                bTextChangedByUserInput = false;

                if (!OnValidating())
                {
                    Focus();
                    bTextChangedByUserInput = true;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        /// <summary>
        /// Bringing the form to the front makes this control's group current (creating it if
        /// needed), unless editing is paused.
        /// </summary>
        private void OnFormActivated(object sender, EventArgs e)
        {
            if (!bEditPause) {
                BeginSelectGroup();
            }
        }

        /// <summary>
        /// Observer callback from the selection control; only SelectChanged reloads the keys and
        /// the text, and other notices are ignored.
        /// </summary>
        public void notify(PostSelectionNotify selNotify)
        {
            if (selNotify == PostSelectionNotify.SelectChanged)
            {
                UpdateSelectedKeyList();
            }
        }
    }
}
