/*
 * A toggle-style WinForms button that holds a list of uint keys and shows them as its text. The
 * keys are picked through DBAdapter.GetDocPoint().PostSelectControl. When its handle is created it
 * gets its own selection group and registers itself as an observer; notify then reloads the keys
 * from the control and rebuilds the text. Keys set from code are pushed to the control and raise
 * SelectedKeyListChanged. Activating the owning form makes the group current again, and destroying
 * the handle detaches the observer and releases the group. Each method that talks to the control
 * first returns when isConnectDB is false.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text;
using System.Runtime.CompilerServices;
using MAF.UI.Forms;
using GTS2D_adp;

namespace GTS2D_adp
{
    public class PostSelectButton : GroupButton, ObserverPostSelect
    {
        #region 생성자
        public PostSelectButton()
        {
            // Button appearance draws the check box as a push button that stays pressed, so
            // Checked toggles on each click and OnClick can test it.
            Appearance = System.Windows.Forms.Appearance.Button;
            ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        }
        ~PostSelectButton()
        {
        }
        #endregion


        #region public 멤버
        /// <summary>
        /// 아무것도 선택되지 않았을때 표시될 텍스트
        /// </summary>
        [
        Description("아무것도 선택되지 않았을때 표시될 텍스트"), Category("Select")
        ]

        public string OrgText
        {
            get { return _orgText; }
            set { _orgText = value; }
        }

        /// <summary>
        /// SelectList를 여러개 받아올 수 있는지 여부
        /// </summary>
        [
        Description("SelectList를 여러개 받아올 수 있는지 여부"), Category("Select"), DefaultValue(true)
        ]
        public bool MultiSelectMode
        {
            get { return _multiSelectMode; }
            set { _multiSelectMode = value; }
        }

        /// <summary>
        /// Defaults to true; while it is true GetSelectedKey reports no key even when keys are
        /// held, and GetMainText uses the multi-select caption.
        /// </summary>
        private bool _multiSelectMode = true;

        private PostSelectType _selectType;

        /// <summary>
        /// 선택할 유형을 지정한다.
        /// </summary>
        [
        Category("Select")
        ]
        public PostSelectType SelectType
        {
            get { return _selectType; }
            set { _selectType = value; }
        }

        /// <summary>
        /// 크기조절 비활성화
        /// </summary>
        [DefaultValue(false)]
        public override bool AutoSize
        {
            get { return base.AutoSize; }
            set { base.AutoSize = value; }
        }

        /// <summary>
        /// 선택된 키 리스트를 구한다.
        /// </summary>
        public List<uint> GetSelectedKeyList()
        {
            // Returns a copy, so edits by the caller never reach _selectedKeyList; changes must go
            // through SetSelectedKeyList or SetSelectedKey.
            return new List<uint>(_selectedKeyList);
        }

        /// <summary>
        /// 선택된 키 리스트를 지정한다.
        /// </summary>
        /// <param name="selectedKeyList"></param>
        public void SetSelectedKeyList(List<uint> selectedKeyList)
        {
            // AfterSetSelectedKeyList sits in finally, so it runs even if the copy fails. On a
            // null argument, Count throws after Clear, so the emptied list is still pushed to the
            // control and the event is raised. The exception then propagates and UpdateText is
            // skipped.
            BeforeSetSelectedKeyList();
            try
            {
                _selectedKeyList.Clear();
                _selectedKeyList.Capacity = selectedKeyList.Count;
                _selectedKeyList.AddRange(selectedKeyList);
            }
            finally
            {
                AfterSetSelectedKeyList();
            }
            UpdateText();
        }

        /// <summary>
        /// 선택을 해제한다.
        /// </summary>
        public void DeselectSelectedKeys()
        {
            // 선택 유형이 SLOPE 이면
            if (_selectType == PostSelectType.SLOPE)
            {
                if (_selectedKeyList.Count == 0)
                    return;

                DBAdapter adapter = DBAdapter.GetDocPoint();

                if (!adapter.isConnectDB()) return;
            }
        }
        #endregion

        #region select group 관련 public 멤버
        /// <summary>
        /// 선택된 키 값을 구한다.
        /// </summary>
        /// <param name="selectedKey"></param>
        public bool GetSelectedKey(out uint selectedKey)
        {
            // Only single-select mode with at least one key yields a key. For example, keys {42}
            // with MultiSelectMode false give true and 42, while the same keys in multi-select
            // mode give false and 0.
            if (_multiSelectMode || _selectedKeyList.Count == 0)
            {
                selectedKey = 0;
                return false;
            }

            selectedKey = _selectedKeyList[0];
            return true;
        }

        /// <summary>
        /// 선택된 키 값을 지정한다.
        /// </summary>
        /// <param name="selectedKey"></param>
        public void SetSelectedKey(uint selectedKey)
        {
            // Same order as SetSelectedKeyList, but the list is left holding exactly one key.
            BeforeSetSelectedKeyList();
            try
            {
                _selectedKeyList.Clear();
                _selectedKeyList.Capacity = 1;
                _selectedKeyList.Add(selectedKey);
            }
            finally
            {
                AfterSetSelectedKeyList();
            }
            UpdateText();
        }
        #endregion
        #region select group 관련 private 멤버

        /// <summary>
        /// 현재 선택된 키
        /// </summary>
        private List<uint> _selectedKeyList = new List<uint>();

        private string _orgText = string.Empty;
        private string _mainText = string.Empty;
        private string _keyListText = string.Empty;

        /// <summary>
        /// -1 means no group is held. BeginSelectGroup fills it from GetNewGroup, and
        /// EndSelectGroup releases it and puts -1 back.
        /// </summary>
        private int m_nGroupID = -1;

        /// <summary>
        /// Called from AttachObserver when the handle is created and from OnFormActivated whenever
        /// the owning form is activated.
        /// </summary>
        private void BeginSelectGroup()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();

            // 서버와 연결되어 있지 않으면
            if (!adapter.isConnectDB())
                return;

            // The group is created once and gets its filter, mode and current keys only then;
            // later calls just make it current again. Single-select uses Assign so a new pick
            // replaces the old key.
            if (m_nGroupID == -1)
            {
                adapter.PostSelectControl.GetNewGroup(ref m_nGroupID);
                adapter.PostSelectControl.SetCurrentGroup(m_nGroupID);

                // 선택 포맷 지정 - filter
                adapter.PostSelectControl.SetCurrentSelectFilter(_selectType);
                adapter.PostSelectControl.SetMultiSelectMode(_multiSelectMode);
                if (!_multiSelectMode)
                    adapter.PostSelectControl.SetSelectBoolOp(PostSelectBoolOp.Assign);

                // 선택값 지정 - selKey
                adapter.PostSelectControl.SetSelectedKey(_selectType, _selectedKeyList.ToArray());
            }
            else
            {
                adapter.PostSelectControl.SetCurrentGroup(m_nGroupID);
            }
        }

        private void EndSelectGroup()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (!adapter.isConnectDB())
                return;

            // The control is switched to the default group before this button's group is released,
            // but only when that group is the current one.
            if (m_nGroupID == adapter.PostSelectControl.GetCurrentGroupID())
                adapter.PostSelectControl.SetDefaultGroup();

            if (m_nGroupID != -1)
            {
                adapter.PostSelectControl.ReleaseGroup(m_nGroupID);
                m_nGroupID = -1;
            }
        }

        /// <summary>
        /// SetSelectedKeyList에서 동작.
        /// private 멤버
        /// </summary>
        private void BeforeSetSelectedKeyList()
        {
        }

        /// <summary>
        /// SetSelectedKeyList에서 동작.
        /// private 멤버
        /// </summary>
        private void AfterSetSelectedKeyList()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (!adapter.isConnectDB())
                return;

            // The keys are written between SuspendNotifySelect(true) and
            // SuspendNotifySelect(false). SelectedKeyListChanged is raised only after that, so
            // nothing is raised when there is no connection.
            adapter.PostSelectControl.SuspendNotifySelect(true);
            adapter.PostSelectControl.SetSelectedKey(_selectType, _selectedKeyList.ToArray());
            adapter.PostSelectControl.SuspendNotifySelect(false);

            RaiseSelectedKeyListChanged();
        }

        private void AttachObserver()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (!adapter.isConnectDB()) return;

            // BeginSelectGroup runs first so m_nGroupID already holds an allocated group when the
            // observer is attached with it.
            BeginSelectGroup();
            adapter.PostSelectControl.AttachObserver(this, m_nGroupID);
        }

        private void DettachObserver()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (!adapter.isConnectDB())
                return;

            adapter.PostSelectControl.DettachObserver(this);
        }

        /// <summary>
        /// The order matters: UpdateDisplayText combines the two strings computed just before it.
        /// </summary>
        private void UpdateText()
        {
            _mainText = GetMainText();
            _keyListText = GetKeyListText();
            UpdateDisplayText();
        }

        private string GetMainText()
        {
            int count = _selectedKeyList.Count;
            string mainText = string.Empty;

            string strSelType;
            if (_selectType == PostSelectType.Node)
                strSelType = TM._LS("IDS_OBJECT");
            else
                strSelType = PostSelectInfo.ToString(_selectType);

            if (count == 0)
            {
                // A null or empty OrgText falls back to the localized prompt formatted with the
                // type name.
                if (_orgText == null || _orgText == string.Empty)
                    mainText = string.Format(TM._LS("IDS_ADP_SELECBTN_SELC_NAME_"), strSelType);
                else
                    mainText = _orgText;
            }
            else if (!_multiSelectMode && count == 1)
            {
                // "{0}" is passed as an argument so the result keeps a literal {0} placeholder.
                // UpdateDisplayText later fills it with the key list text.
                mainText = string.Format(TM._LS("IDS_SWX_PROP_SINGLE_SELECT_"), strSelType, "{0}");
            }
            else
            {
                // For example, three keys in multi-select mode format the localized caption with
                // the type name and the count 3.
                mainText = string.Format(TM._LS("IDS_SWX_PROP_MULTI_SELECT_"), strSelType, count);
            }

            return mainText;
        }

        private void UpdateDisplayText()
        {
            string displayText = _mainText;
            // In single-select mode with one key, the key text replaces the placeholder left by
            // GetMainText, and no width check is made.
            if (!_multiSelectMode && _selectedKeyList.Count == 1)
            {
                displayText = string.Format(_mainText, _keyListText);
            }
            else
            {
                if (_keyListText.Length > 0)
                    displayText = string.Format("{0} {1}", _mainText, _keyListText);

                // If the caption plus the full key list is wider than the control, the keys are
                // rebuilt one at a time after the main text. Each key is kept only while its width
                // plus the width of "...]" fits in Width. The first key that overflows is removed,
                // the loop stops, and "...]" is appended. "...]" is appended even when every key
                // fits.
                System.Drawing.Graphics graphics = CreateGraphics();
                System.Drawing.SizeF size = graphics.MeasureString(displayText, Font);
                if (size.Width > Width)
                {
                    System.Drawing.SizeF size2 = graphics.MeasureString("...]", Font);
                    StringBuilder newText = new StringBuilder(_mainText);
                    newText.Append(" [");
                    for (int i = 0; i < _selectedKeyList.Count; i++)
                    {
                        uint key = _selectedKeyList[i];
                        string strKey = key.ToString();
                        int oldLen = newText.Length;
                        // len counts the trailing space, so Remove takes out both the key and the
                        // space added after it.
                        int len = strKey.Length + 1;
                        newText.Append(strKey);
                        newText.Append(" ");
                        if (size2.Width + graphics.MeasureString(newText.ToString(), Font).Width > Width)
                        {
                            newText.Remove(oldLen, len);
                            break;
                        }
                    }
                    newText.Append("...]");
                    displayText = newText.ToString();
                }
                graphics.Dispose();
            }

            Text = displayText;
        }

        /// <summary>
        /// Gives a leading space and bracketed keys separated by single spaces; for example, keys 5
        /// and 7 give " [5 7]". An empty list gives an empty string.
        /// </summary>
        private string GetKeyListText()
        {
            if (_selectedKeyList.Count == 0)
                return string.Empty;

            System.Text.StringBuilder text = new System.Text.StringBuilder();
            text.Append(" [");
            text.Append(_selectedKeyList[0].ToString());
            int count = _selectedKeyList.Count;
            for (int i = 1; i < count; i++)
            {
                uint key = _selectedKeyList[i];
                text.Append(" ");
                text.Append(key);
            }
            text.Append("]");

            return text.ToString();
        }

        /// <summary>
        /// Reached from notify. In multi-select mode it copies every current key of _selectType; in
        /// single-select mode it keeps at most one key. SelectedKeyListChanged is not raised on
        /// this path.
        /// </summary>
        private void UpdateSelectedKeyList()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (!adapter.isConnectDB()) return;

            if (_multiSelectMode)
            {
                _selectedKeyList.Clear();
                _selectedKeyList.AddRange(adapter.PostSelectControl.GetCurSelectKeyArray(_selectType));
            }
            else
            {
                _selectedKeyList.Clear();
                uint key;
                if (adapter.PostSelectControl.GetCurSelectedKey(_selectType, out key))
                {
                    _selectedKeyList.Capacity = 1;
                    _selectedKeyList.Add(key);
                }
            }
            UpdateText();
        }
        #endregion

        #region Event
        /// <summary>
        /// PostSelectButton에 선택된 값이 바뀔때 전달되는 이벤트
        /// </summary>
        public delegate void SelectedKeyListChangedEventHandler(object sender, System.EventArgs e);
        /// <summary>
        /// Raised only from AfterSetSelectedKeyList, that is, after keys are set from code, and not
        /// when the control notifies a change.
        /// </summary>
        public event SelectedKeyListChangedEventHandler SelectedKeyListChanged;

        private void RaiseSelectedKeyListChanged()
        {
            if (SelectedKeyListChanged != null)
            {
                SelectedKeyListChanged(this, new System.EventArgs());
            }
        }

        #endregion
        #region Form 관련

        /// <summary>
        /// True only while OnHandleDestroyed runs, so a form activation during teardown does not
        /// bring the group back.
        /// </summary>
        private bool IsSetting()
        {
            if (_bClose)
                return true;

            return false;
        }

        private bool _bClose = false;

        private System.Windows.Forms.Form _form;

        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            AttachObserver();
            Form form = FindForm();
        }

        protected override void OnHandleDestroyed(System.EventArgs e)
        {
            // _bClose stays true during the base call, DettachObserver and EndSelectGroup, and is
            // cleared at the end.
            _bClose = true;
            base.OnHandleDestroyed(e);
            DettachObserver();
            EndSelectGroup();

            if (_form != null)
                _form.Activated -= new System.EventHandler(OnFormActivated);
            _form = null;
            _bClose = false;
        }

        /// <summary>
        /// Layout is where the owning form is tracked. When FindForm returns a different form, the
        /// Activated handler moves to that form, so only one form is subscribed at a time.
        /// </summary>
        protected override void OnLayout(System.Windows.Forms.LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Form form = FindForm();
            if (form == null) return;

            // 폼이 변하면
            if (_form != null && form != _form)
            {
                _form.Activated -= new System.EventHandler(OnFormActivated);
                _form = null;
            }

            // 폼이 없으면
            if (_form == null)
            {
                form.Activated += new System.EventHandler(OnFormActivated);
                _form = form;
            }
        }

        /// <summary>
        /// Makes this button's group current again each time the form is activated; during handle
        /// destruction it does nothing.
        /// </summary>
        private void OnFormActivated(object sender, System.EventArgs e)
        {
            // 설정 중인지 체크
            if (IsSetting())
                return;

            BeginSelectGroup();
        }
        #endregion

        #region Override
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // AutoSize is turned off so the width stays fixed, and UpdateDisplayText truncates the
            // key list against Width.
            AutoSize = false;
            UpdateText();
        }

        /// <summary>
        /// The text is rebuilt on resize because the truncation depends on Width.
        /// </summary>
        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            UpdateText();
            Form form = FindForm();
        }
        #endregion
        #region ObserverPostSelect

        /// <summary>
        /// ObserverPostSelect Interface 구현
        /// </summary>
        /// <param name="selNotify"></param>
        public void notify(PostSelectionNotify selNotify)
        {
            // The contents of selNotify are not used; the keys are always read back from the
            // control.
            UpdateSelectedKeyList();
        }
        #endregion


        static private System.Collections.Generic.Dictionary<System.Windows.Forms.Form, PostSelectButton>
            dicActiveSelectButton = new Dictionary<System.Windows.Forms.Form, PostSelectButton>();

        protected override void OnClick(System.EventArgs e)
        {
            // A checked button calls DeselectSelectedKeys before base.OnClick toggles Checked.
            if (Checked)
            {
                DeselectSelectedKeys();
            }

            base.OnClick(e);
        }

        #region Internal Static Method
        private static void AddEventHandler(System.Windows.Forms.Form form)
        {
            form.Activated += new System.EventHandler(OnActivated);
            form.FormClosing += new System.Windows.Forms.FormClosingEventHandler(OnFormClosing);
        }

        static void RemoveEventHandler(System.Windows.Forms.Form form)
        {
            form.Activated -= new System.EventHandler(OnActivated);
            form.FormClosing -= new System.Windows.Forms.FormClosingEventHandler(OnFormClosing);
        }

        static void OnActivated(object sender, System.EventArgs e)
        {
            if (ProgramGlobal.InDesignTime) return;
        }

        static void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            System.Windows.Forms.Form form = sender as System.Windows.Forms.Form;
        }
        #endregion
    }
}
