/*
 * Ties a checkable button to a set of keys held by the document's selection control, and keeps a
 * per-button key list (plus a key-to-EdgeSide map for the _EDGE type) in step with what the view
 * has selected. Buttons that are checked, enabled, visible, in select mode and in the active form
 * are kept in a static table per form. The bitwise union of their select types becomes the main
 * selection filter, and Reselect pushes their stored keys back as the live selection. Selection
 * notifications reach UpdateSelectedKeyList, which pulls the current keys, trims them, refreshes
 * text and icon and raises SelectedKeyListChanged. Form Activated and FormClosing handlers move
 * the active form, and the static protect flag keeps the class's own filter and reselect calls
 * from being read back as user picks.
 */
namespace GTS2D_adp
{
    using gdbAdapter;
    using GTS2D_adp.Resources;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class SelectButton : GroupButton, ObserverSelect
    {
        private IContainer components;
        /// <summary>
        /// When true, multi-select keeps only elements whose node list has 4 or 8 keys and
        /// deselects the rest in the view; it takes precedence over _bSkipCurv because it is tested
        /// first.
        /// </summary>
        private bool _b2DTriElem;
        /// <summary>
        /// Keys dropped from the multi-select result while _bSkipCurv is set; filled only by
        /// SetSkipCurvKeys, which copies the caller's keys one by one, so later edits to the
        /// caller's list don't reach it.
        /// </summary>
        private System.Collections.Generic.List<uint> _aSkipCurvK = new System.Collections.Generic.List<uint>();
        private bool _bSkipCurv;
        /// <summary>
        /// Checked at the top of UpdateSelectedKeyList; while true, selection notifications leave
        /// this button's lists untouched.
        /// </summary>
        private bool _ignoreNotify;
        /// <summary>
        /// Starts true so a button counts as in the active form before any activation is seen;
        /// SetInActiveFormAllActiveSelectButtons flips it for a whole form at once.
        /// </summary>
        private bool _inActiveForm = true;
        /// <summary>
        /// Defaults to multi-select; GetSelectedKey and GetSelectedSideNum only return a value
        /// after this is turned off.
        /// </summary>
        private bool _multiSelectMode = true;
        private string _orgText = string.Empty;
        private bool _selectMode = true;
        /// <summary>
        /// Sides picked per edge key, used in place of the key list's meaning when _selectType is
        /// _EDGE; the edge setters keep its keys equal to _selectedKeyList, and UpdateText counts
        /// sides from it rather than keys.
        /// </summary>
        private Dictionary<uint, EdgeSide> _selectedEdgeDictionary = new Dictionary<uint, EdgeSide>();
        /// <summary>
        /// Keys this button holds for its type; handed out only as copies by GetSelectedKeyList,
        /// and re-pushed to the view by Reselect while the button sits in its form's active set.
        /// </summary>
        private List<uint> _selectedKeyList = new List<uint>();
        private SelectType _selectType;
        /// <summary>
        /// The form whose buttons currently drive the main selection filter, shared by all buttons;
        /// set by OnForcibleActivateForm and OnEnabledChanged, cleared in OnFormClosing.
        /// </summary>
        private static Form activeForm;
        /// <summary>
        /// For each form, the buttons that currently pass CanBeActiveState. A form gains an entry,
        /// and its Activated and FormClosing handlers, when its first button is added; the entry
        /// goes when its last button leaves or the form closes.
        /// </summary>
        private static Dictionary<Form, List<SelectButton>> dicActiveSelectButton = new Dictionary<Form, List<SelectButton>>();
        private static List<SelectButton> lstActiveSelectButton = new List<SelectButton>();
        /// <summary>
        /// Static re-entrancy flag. A helper that finds it false raises it and lowers it when done;
        /// a nested helper that finds it already raised leaves it alone, so it stays set until the
        /// outermost call ends. UpdateSelectedKeyList returns at once while it is set.
        /// </summary>
        private static volatile bool protect;
        private SelectTypeChangedEventHandler SelectTypeChangedEventHandler1;
        private SelectedKeyListChangedEventHandler SelectedKeyListChangedEventHandler1;

        public delegate void SelectTypeChangedEventHandler(object sender, EventArgs e);

        public delegate void SelectedKeyListChangedEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Raised from the SelectType setter at run time after the key list and text are refreshed;
        /// while the button is in the active set the class hooks OnSelectTypeChanged onto the
        /// backing delegate, so the form's filter follows the new type.
        /// </summary>
        public event SelectTypeChangedEventHandler SelectTypeChanged
        {
            // Synchronized locks on the instance, so concurrent add and remove calls on one button
            // run one after the other.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.SelectTypeChangedEventHandler1 = (SelectTypeChangedEventHandler) Delegate.Combine(this.SelectTypeChangedEventHandler1, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.SelectTypeChangedEventHandler1 = (SelectTypeChangedEventHandler) Delegate.Remove(this.SelectTypeChangedEventHandler1, value);
            }
        }

        /// <summary>
        /// Raised after keys are re-read from the view, after a setter pushes new keys while the
        /// button is active and the document connected, and after DeselectSelectedKeys empties the
        /// button.
        /// </summary>
        public event SelectedKeyListChangedEventHandler SelectedKeyListChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.SelectedKeyListChangedEventHandler1 = (SelectedKeyListChangedEventHandler) Delegate.Combine(this.SelectedKeyListChangedEventHandler1, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.SelectedKeyListChangedEventHandler1 = (SelectedKeyListChangedEventHandler) Delegate.Remove(this.SelectedKeyListChangedEventHandler1, value);
            }
        }

        /// <summary>
        /// Starts with the question icon, the same one UpdateIcon shows for an unchecked button
        /// that holds no keys.
        /// </summary>
        public SelectButton()
        {
            this.InitializeComponent();
            this.Appearance = Appearance.Button;
            this.Image = Resource.question_16;
            this.ImageAlign = ContentAlignment.MiddleLeft;
            this.TextAlign = ContentAlignment.MiddleCenter;
        }

        ~SelectButton()
        {
        }

        [Browsable(false)]
        public bool InActiveForm
        {
            get
            {
                return this._inActiveForm;
            }
            set
            {
                // Only a real change redraws the icon; a checked, enabled button shows the yellow
                // selecting icon in the active form and the unchecked yellow variant elsewhere.
                if (this._inActiveForm != value)
                {
                    this._inActiveForm = value;
                    this.UpdateIcon();
                }
            }
        }

        [Description("Select기능 On/Off")]
        [Category("Select")]
        public bool SelectMode
        {
            get
            {
                return this._selectMode;
            }
            set
            {
                if (this._selectMode != value)
                {
                    this._selectMode = value;
                    // In the designer only the icon changes; at run time turning the mode off
                    // takes the button out of its form's active set, which rebuilds the filter,
                    // and turning it on may put it back if the other conditions hold.
                    if (ProgramGlobal.InDesignTime)
                    {
                        this.UpdateIcon();
                    }
                    else
                    {
                        this.UpdateActiveState();
                    }
                }
            }
        }

        [Description("아무것도 선택되지 않았을때 표시될 텍스트")]
        [Category("Select")]
        public string OrgText
        {
            get
            {
                return this._orgText;
            }
            set
            {
                this._orgText = value;
                this.UpdateText();
            }
        }

        [Category("Select")]
        [Description("SelectList를 여러개 받아올 수 있는지 여부")]
        public bool MultiSelectionMode
        {
            get
            {
                return this._multiSelectMode;
            }
            set
            {
                if (this._multiSelectMode != value)
                {
                    this._multiSelectMode = value;
                    // Switching to single-select at run time re-reads the view at once, so the
                    // list is cut to one key and the other keys of the type are deselected;
                    // switching back to multi-select keeps the current keys until the next
                    // notification.
                    if (ProgramGlobal.InDesignTime)
                    {
                        this.UpdateText();
                    }
                    else if (!this._multiSelectMode)
                    {
                        this.UpdateSelectedKeyList();
                        this.UpdateText();
                    }
                }
            }
        }

        [Description("주의 : 한 가지 SelectType에 대해서만 동작")]
        [Category("Select")]
        public SelectType SelectType
        {
            get
            {
                return this._selectType;
            }
            set
            {
                if (this._selectType != value)
                {
                    // The type is stored first so UpdateSelectedKeyList reads keys of the new
                    // type; RaiseSelectTypeChanged comes last so OnSelectTypeChanged builds the
                    // filter from the updated type.
                    this._selectType = value;
                    if (ProgramGlobal.InDesignTime)
                    {
                        this.UpdateText();
                    }
                    else
                    {
                        this.UpdateSelectedKeyList();
                        this.UpdateText();
                        this.RaiseSelectTypeChanged();
                    }
                }
            }
        }

        /// <summary>
        /// Runs once per form, when the form first gets an entry in dicActiveSelectButton;
        /// RemoveEventHandler undoes it when that entry empties.
        /// </summary>
        private static void AddEventHandler(Form form)
        {
            form.Activated += new EventHandler(OnActivated);
            form.FormClosing += new FormClosingEventHandler(OnFormClosing);
        }

        /// <summary>
        /// Hooks the static filter update straight onto the backing delegate rather than through
        /// the synchronized event accessors.
        /// </summary>
        private static void AddSelectButtonEvent(SelectButton selectButton)
        {
            selectButton.SelectTypeChangedEventHandler1 += new SelectTypeChangedEventHandler(OnSelectTypeChanged);
        }

        /// <summary>
        /// A null form is ignored. Adding a button already listed does nothing, so repeated
        /// UpdateActiveState calls neither subscribe twice nor rebuild the filter again; after a
        /// real add, UpdateSelectFilter reapplies the filter, which only acts when the form is the
        /// active one.
        /// </summary>
        private static void AddToActiveSelectButtonList(Form form, SelectButton selectButton)
        {
            if (form == null)
            {
                return;
            }
            if (!dicActiveSelectButton.ContainsKey(form))
            {
                dicActiveSelectButton.Add(form, new List<SelectButton>());
                AddEventHandler(form);
            }
            if (!dicActiveSelectButton[form].Contains(selectButton))
            {
                dicActiveSelectButton[form].Add(selectButton);
                AddSelectButtonEvent(selectButton);
                UpdateSelectFilter(form, selectButton.SelectType);
            }
        }

        /// <summary>
        /// Second half of the pair opened by BeforeSetSelectedKeyList: pushes the new keys, or the
        /// edge map for _EDGE, into the view tagged with this button, then lifts the notification
        /// suspension. The same CanBeActiveState and connection checks gate both halves, so an
        /// inactive button only changes its own lists and raises no change event here.
        /// </summary>
        private void AfterSetSelectedKeyList()
        {
            if (!this.CanBeActiveState())
            {
                return;
            }
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (docPoint.isConnectDB())
            {
                if (this._selectType == GTS2D_adp.SelectType._EDGE)
                {
                    docPoint.SelectControl.AddSelectEdge(this, this._selectedEdgeDictionary);
                }
                else
                {
                    docPoint.SelectControl.AddSelect(this, this._selectedKeyList, this._selectType);
                }
                docPoint.SelectControl.SuspendNotifySelect(false);
                this.RaiseSelectedKeyListChanged();
            }
        }

        /// <summary>
        /// Clears any mesh preview and registers the button with the selection control so its
        /// notify method runs on selection changes; OnHandleCreated calls it and OnHandleDestroyed
        /// pairs it with DettachObserver.
        /// </summary>
        public void AttachObserver()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (docPoint.isConnectDB())
            {
                docPoint.meshAdapter.MeshPreviewClear();
                docPoint.SelectControl.AttachObserver(this);
            }
        }

        /// <summary>
        /// Notifications are suspended before the old keys are removed, so the removal can't come
        /// back through notify and overwrite the lists the setter is about to replace;
        /// AfterSetSelectedKeyList lifts the suspension.
        /// </summary>
        private void BeforeSetSelectedKeyList()
        {
            if (!this.CanBeActiveState())
            {
                return;
            }
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (docPoint.isConnectDB())
            {
                docPoint.SelectControl.SuspendNotifySelect(true);
                if (this._selectType == GTS2D_adp.SelectType._EDGE)
                {
                    docPoint.SelectControl.DeleteSelectEdge(this, this._selectedEdgeDictionary);
                }
                else
                {
                    docPoint.SelectControl.DeleteSelect(this, this._selectedKeyList, this._selectType);
                }
            }
        }

        /// <summary>
        /// All five must hold: the form is active, select mode is on, and the button is checked,
        /// enabled and visible. Both membership in the active set and the setters' pushes to the
        /// view depend on this.
        /// </summary>
        private bool CanBeActiveState()
        {
            return ((this._inActiveForm && this._selectMode) && (base.Checked && base.Enabled) && base.Visible);
        }

        /// <summary>
        /// Clears the whole view selection with protect raised, so any notification it triggers is
        /// ignored by UpdateSelectedKeyList and the buttons keep their stored keys.
        /// </summary>
        private static void DeselectAll()
        {
            bool wasProtected = false;
            try
            {
                if (protect)
                {
                    wasProtected = true;
                }
                else
                {
                    protect = true;
                }
                DBAdapter docPoint = DBAdapter.GetDocPoint();
                if (docPoint.isConnectDB())
                {
                    docPoint.SelectControl.DeselectAll(null);
                }
            }
            finally
            {
                if (!wasProtected)
                {
                    protect = false;
                }
            }
        }

        /// <summary>
        /// Returns early when the collection matching the type is empty. Otherwise it removes this
        /// button's keys from the view and then empties both lists; nothing changes while the
        /// document is not connected.
        /// </summary>
        public void DeselectSelectedKeys()
        {
            if (((this._selectType != GTS2D_adp.SelectType._EDGE) && (this._selectedKeyList.Count == 0)) || ((this._selectType == GTS2D_adp.SelectType._EDGE) && (this._selectedEdgeDictionary.Count == 0)))
            {
                return;
            }
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (docPoint.isConnectDB())
            {
                if (this._selectType == GTS2D_adp.SelectType._EDGE)
                {
                    docPoint.SelectControl.DeleteSelectEdge(this, this._selectedEdgeDictionary);
                }
                else
                {
                    docPoint.SelectControl.DeleteSelect(this, this._selectedKeyList, this._selectType);
                }
                this._selectedKeyList.Clear();
                this._selectedEdgeDictionary.Clear();
                this.RaiseSelectedKeyListChanged();
                this.UpdateText();
                this.UpdateIcon();
            }
        }

        public void DettachObserver()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (docPoint.isConnectDB())
            {
                docPoint.meshAdapter.MeshPreviewClear();
                docPoint.SelectControl.DettachObserver(this);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Moves on after a single-select pick: when the next control in tab order is another
        /// SelectButton it is checked, which through OnCheckedChanged makes it active; any other
        /// control only gets focus. Without a parent or a next control nothing happens.
        /// </summary>
        private void FocusToNextControl()
        {
            Control parent = base.Parent;
            if (parent == null)
            {
                return;
            }
            Control nextControl = parent.GetNextControl(this, true);
            if (nextControl == null)
            {
                return;
            }
            SelectButton nextButton = nextControl as SelectButton;
            if (nextButton != null)
            {
                nextButton.Checked = true;
                return;
            }
            nextControl.Focus();
        }

        /// <summary>
        /// For single-select only: multi-select mode or an empty list give false with 0; otherwise
        /// the first key is returned.
        /// </summary>
        public bool GetSelectedKey(out uint selectedKey)
        {
            if (this._multiSelectMode || (this._selectedKeyList.Count == 0))
            {
                selectedKey = 0;
                return false;
            }
            selectedKey = this._selectedKeyList[0];
            return true;
        }

        /// <summary>
        /// Throws SelectTypeException for non-edge types. Succeeds only in single-select with one
        /// key whose EdgeSide count is 1; a key whose entry holds two sides returns false, with the
        /// key filled in but the side left at None.
        /// </summary>
        public bool GetSelectedSideNum(out uint selectedKey, out EdgeSide.SideNum selectedSide)
        {
            if (this._selectType != GTS2D_adp.SelectType._EDGE)
            {
                throw new SelectTypeException();
            }
            selectedKey = 0;
            selectedSide = EdgeSide.SideNum.None;
            if (!this.GetSelectedKey(out selectedKey))
            {
                return false;
            }
            if (this._multiSelectMode || (this._selectedEdgeDictionary.Count == 0))
            {
                return false;
            }
            EdgeSide side = this._selectedEdgeDictionary[selectedKey];
            if (side.GetCount() != 1)
            {
                return false;
            }
            selectedSide = side.sideNum;
            return true;
        }

        /// <summary>
        /// Throws for non-edge types; the result is a new dictionary, so adding or removing entries
        /// in it leaves the button's map unchanged.
        /// </summary>
        public Dictionary<uint, EdgeSide> GetSelectedEdgeDictionary()
        {
            if (this._selectType != GTS2D_adp.SelectType._EDGE)
            {
                throw new SelectTypeException();
            }
            return new Dictionary<uint, EdgeSide>(this._selectedEdgeDictionary);
        }

        /// <summary>
        /// Returns a new list, so callers can edit it without touching the button.
        /// </summary>
        public List<uint> GetSelectedKeyList()
        {
            return new List<uint>(this._selectedKeyList);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
        }

        /// <summary>
        /// Every notification from the selection control re-reads the view; the early exits in
        /// UpdateSelectedKeyList decide whether anything changes.
        /// </summary>
        void ObserverSelect.notify(SelectionNotify selNotify)
        {
            this.UpdateSelectedKeyList();
        }

        /// <summary>
        /// Hooked only on forms that held at least one active button; activation hands the filter
        /// and selection over to that form.
        /// </summary>
        private static void OnActivated(object sender, EventArgs e)
        {
            if (!ProgramGlobal.InDesignTime)
            {
                Form form = sender as Form;
                OnForcibleActivateForm(form);
            }
        }

        /// <summary>
        /// At run time checking can add the button to the active set and unchecking removes it,
        /// then the icon is redrawn; in the designer only the icon changes.
        /// </summary>
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (ProgramGlobal.InDesignTime)
            {
                this.UpdateIcon();
            }
            else
            {
                this.UpdateActiveState();
                this.UpdateIcon();
            }
        }

        /// <summary>
        /// Does nothing, not even the base click, while the document is not connected. When the
        /// button is already checked, its keys are dropped from the view before base.OnClick runs.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
            {
                return;
            }
            docPoint.meshAdapter.MeshPreviewClear();
            if (base.Checked)
            {
                this.DeselectSelectedKeys();
            }
            base.OnClick(e);
        }

        /// <summary>
        /// In the designer the button is forced checked, fixed in size and given its text and icon,
        /// so it previews as a button waiting for a selection.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (ProgramGlobal.InDesignTime)
            {
                this.AutoSize = false;
                base.Checked = true;
                this.UpdateText();
                this.UpdateIcon();
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (!ProgramGlobal.InDesignTime)
            {
                Form activeForm = base.FindForm();
                // This runs when this button's form is already the active one, or when the button
                // becomes enabled while its form has focus. The previous active form's buttons are
                // marked inactive before this form's buttons are marked active.
                if (((SelectButton.activeForm != null) && (SelectButton.activeForm == activeForm)) || (base.Enabled && activeForm.ContainsFocus))
                {
                    SetInActiveFormAllActiveSelectButtons(SelectButton.activeForm, false);
                    SelectButton.activeForm = activeForm;
                    SetInActiveFormAllActiveSelectButtons(activeForm, true);
                    // Grip nodes are hidden whenever a form takes over selection, as in
                    // OnForcibleActivateForm.
                    SelectButton.SetVisibleGripNode(false);
                    // Enabled feeds CanBeActiveState, so membership in the active set is rechecked
                    // before the icon is redrawn.
                    this.UpdateActiveState();
                    this.UpdateIcon();
                }
            }
        }

        /// <summary>
        /// Copies the group's visibility onto the button; since Visible feeds CanBeActiveState,
        /// hiding the group takes the button out of the active set.
        /// </summary>
        protected override void OnGroupVisibleChanged(object sender, EventArgs e)
        {
            base.OnGroupVisibleChanged(sender, e);
            base.Visible = base.GroupControl.Visible;
            this.UpdateActiveState();
        }

        /// <summary>
        /// The observer is attached even in the designer, but the active set is only touched at run
        /// time.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            this.AttachObserver();
            if (!ProgramGlobal.InDesignTime)
            {
                this.UpdateActiveState();
            }
        }

        /// <summary>
        /// Stops selection notifications to this button once its window handle is gone.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            this.DettachObserver();
        }

        /// <summary>
        /// Public way to make a form active, also reached from every Activated event. A null form
        /// or the form already active is ignored. The old form's buttons are marked out before the
        /// new form's buttons are marked in; then UpdateSelectFilter rebuilds the new form's filter
        /// and selection, and grip nodes are hidden.
        /// </summary>
        public static void OnForcibleActivateForm(Form newActiveForm)
        {
            if (newActiveForm != null)
            {
                if ((activeForm == null) || (activeForm != newActiveForm))
                {
                    SetInActiveFormAllActiveSelectButtons(activeForm, false);
                    SetInActiveFormAllActiveSelectButtons(newActiveForm, true);
                    activeForm = newActiveForm;
                    UpdateSelectFilter(newActiveForm, GTS2D_adp.SelectType._NONE);
                    SetVisibleGripNode(false);
                }
            }
        }

        /// <summary>
        /// Tears down what belongs to the closing form. If it was active, activeForm is cleared
        /// first, so UpdateSelectFilter no longer acts for it. Its buttons are marked inactive, the
        /// view selection is cleared, their type-changed hooks and the form's entry are removed,
        /// the main filter is reset and grip nodes are shown again.
        /// </summary>
        private static void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            if (!ProgramGlobal.InDesignTime)
            {
                Form item = sender as Form;
                if (item == activeForm)
                {
                    SetInActiveFormAllActiveSelectButtons(activeForm, false);
                    activeForm = null;
                }
                SetInActiveFormAllActiveSelectButtons(item, false);
                DeselectAll();
                RemoveAllSelectButtonEvent(item);
                RemoveAllFromActiveSelectButtonList(item);
                ResetFormMainSelectFilter();
                SetVisibleGripNode(true);
            }
        }

        /// <summary>
        /// Rebuilds the filter for the button's form when its type changes; UpdateSelectFilter does
        /// nothing unless that form is the active one.
        /// </summary>
        private static void OnSelectTypeChanged(object sender, EventArgs e)
        {
            SelectButton button = sender as SelectButton;
            Form form = button.FindForm();
            UpdateSelectFilter(form, button.SelectType);
        }

        /// <summary>
        /// Handlers run synchronously on the calling thread, in the order they were added.
        /// </summary>
        private void RaiseSelectedKeyListChanged()
        {
            if (this.SelectedKeyListChangedEventHandler1 != null)
            {
                this.SelectedKeyListChangedEventHandler1(this, new EventArgs());
            }
        }

        private void RaiseSelectTypeChanged()
        {
            if (this.SelectTypeChangedEventHandler1 != null)
            {
                this.SelectTypeChangedEventHandler1(this, new EventArgs());
            }
        }

        /// <summary>
        /// Only drops the table entry; OnFormClosing first unhooks the buttons' type-changed
        /// delegates with RemoveAllSelectButtonEvent.
        /// </summary>
        private static void RemoveAllFromActiveSelectButtonList(Form form)
        {
            if ((form != null) && dicActiveSelectButton.ContainsKey(form))
            {
                dicActiveSelectButton[form].Clear();
                dicActiveSelectButton.Remove(form);
            }
        }

        private static void RemoveAllSelectButtonEvent(Form form)
        {
            if ((form != null) && dicActiveSelectButton.ContainsKey(form))
            {
                List<SelectButton> list = dicActiveSelectButton[form];
                foreach (SelectButton button in list)
                {
                    RemoveSelectButtonEvent(button);
                }
            }
        }

        private static void RemoveEventHandler(Form form)
        {
            form.Activated -= new EventHandler(OnActivated);
            form.FormClosing -= new FormClosingEventHandler(OnFormClosing);
        }

        /// <summary>
        /// Mirror of AddToActiveSelectButtonList; a button not listed for the form is ignored.
        /// Removing the last button also drops the form's entry and its Activated and FormClosing
        /// handlers, and the following UpdateSelectFilter then finds no entry and resets the main
        /// filter if the form is active.
        /// </summary>
        private static void RemoveFromActiveSelectButtonList(Form form, SelectButton selectButton)
        {
            if (form == null)
            {
                return;
            }
            if (!dicActiveSelectButton.ContainsKey(form) || !dicActiveSelectButton[form].Contains(selectButton))
            {
                return;
            }
            dicActiveSelectButton[form].Remove(selectButton);
            if (dicActiveSelectButton[form].Count == 0)
            {
                dicActiveSelectButton.Remove(form);
                RemoveEventHandler(form);
            }
            RemoveSelectButtonEvent(selectButton);
            UpdateSelectFilter(form, selectButton.SelectType);
        }

        private static void RemoveSelectButtonEvent(SelectButton selectButton)
        {
            selectButton.SelectTypeChangedEventHandler1 -= new SelectTypeChangedEventHandler(OnSelectTypeChanged);
        }

        /// <summary>
        /// Replaces the view selection with the union of the stored keys of every active button on
        /// the form, passing null as owner. Suspension and protect cover the whole pass, so the
        /// additions don't flow back into any button's lists. The form must have an entry, since
        /// the dictionary is indexed directly; UpdateSelectFilter checks this before calling.
        /// </summary>
        private static void Reselect(Form form)
        {
            List<SelectButton> list = dicActiveSelectButton[form];
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
            {
                return;
            }
            bool wasProtected = false;
            if (protect)
            {
                wasProtected = true;
            }
            else
            {
                protect = true;
            }
            docPoint.SelectControl.SuspendNotifySelect(true);
            try
            {
                docPoint.SelectControl.DeselectAll(null);
                foreach (SelectButton button in list)
                {
                    if (button.SelectType == GTS2D_adp.SelectType._EDGE)
                    {
                        docPoint.SelectControl.AddSelectEdge(null, button._selectedEdgeDictionary);
                    }
                    else
                    {
                        docPoint.SelectControl.AddSelect(null, button._selectedKeyList, button.SelectType);
                    }
                }
            }
            finally
            {
                docPoint.SelectControl.SuspendNotifySelect(false);
                if (!wasProtected)
                {
                    protect = false;
                }
            }
        }

        /// <summary>
        /// Switches off the extra filter mode that SetFormMainSelectFilter switches on, with
        /// protect raised for the call.
        /// </summary>
        private static void ResetFormMainSelectFilter()
        {
            bool wasProtected = false;
            try
            {
                if (protect)
                {
                    wasProtected = true;
                }
                else
                {
                    protect = true;
                }
                DBAdapter docPoint = DBAdapter.GetDocPoint();
                if (docPoint.isConnectDB())
                {
                    docPoint.mainAdapter.SetExtraFilterMode(0, false);
                }
            }
            finally
            {
                if (!wasProtected)
                {
                    protect = false;
                }
            }
        }

        /// <summary>
        /// Switches the extra filter mode on and sets both the allowed filter set and the current
        /// filter; UpdateSelectFilter passes the same union for both.
        /// </summary>
        private static void SetFormMainSelectFilter(SelectType filters, SelectType selectedFilter)
        {
            bool wasProtected = false;
            try
            {
                if (protect)
                {
                    wasProtected = true;
                }
                else
                {
                    protect = true;
                }
                DBAdapter docPoint = DBAdapter.GetDocPoint();
                if (docPoint.isConnectDB())
                {
                    docPoint.mainAdapter.SetExtraFilterMode(0, true);
                    docPoint.mainAdapter.SetFilterSet((int) filters);
                    docPoint.mainAdapter.SetCurrentFilter((int) selectedFilter);
                }
            }
            finally
            {
                if (!wasProtected)
                {
                    protect = false;
                }
            }
        }

        /// <summary>
        /// Does nothing for a null form or a form without active buttons, so callers can pass an
        /// activeForm that is still null.
        /// </summary>
        private static void SetInActiveFormAllActiveSelectButtons(Form form, bool bInActiveForm)
        {
            if ((form != null) && dicActiveSelectButton.ContainsKey(form))
            {
                foreach (SelectButton button in dicActiveSelectButton[form])
                {
                    button.InActiveForm = bInActiveForm;
                }
            }
        }

        /// <summary>
        /// Edge-only setter. The key list is rebuilt from the map's keys so both collections agree,
        /// and the map is copied so later edits by the caller don't reach the button. The finally
        /// block re-enables notifications even if the copy throws; text and icon are refreshed only
        /// when the body completes.
        /// </summary>
        public void SetSelectedEdgeDictionary(Dictionary<uint, EdgeSide> selectedEdgeDictionary)
        {
            if (this._selectType != GTS2D_adp.SelectType._EDGE)
            {
                throw new SelectTypeException();
            }
            this.BeforeSetSelectedKeyList();
            try
            {
                this._selectedKeyList.Clear();
                this._selectedKeyList.Capacity = selectedEdgeDictionary.Count;
                this._selectedKeyList.AddRange(selectedEdgeDictionary.Keys);
                this._selectedEdgeDictionary.Clear();
                this._selectedEdgeDictionary = new Dictionary<uint, EdgeSide>(selectedEdgeDictionary);
            }
            finally
            {
                this.AfterSetSelectedKeyList();
            }
            this.UpdateText();
            this.UpdateIcon();
        }

        /// <summary>
        /// Non-edge setter that replaces the list with the one key; it works in multi-select mode
        /// too, where GetSelectedKey still returns false.
        /// </summary>
        public void SetSelectedKey(uint selectedKey)
        {
            if (this._selectType == GTS2D_adp.SelectType._EDGE)
            {
                throw new SelectTypeException();
            }
            this.BeforeSetSelectedKeyList();
            try
            {
                this._selectedKeyList.Clear();
                this._selectedKeyList.Capacity = 1;
                this._selectedKeyList.Add(selectedKey);
            }
            finally
            {
                this.AfterSetSelectedKeyList();
            }
            this.UpdateText();
            this.UpdateIcon();
        }

        /// <summary>
        /// Copies the argument so the caller keeps ownership of its list; duplicate keys in it are
        /// kept as given.
        /// </summary>
        public void SetSelectedKeyList(List<uint> selectedKeyList)
        {
            if (this._selectType == GTS2D_adp.SelectType._EDGE)
            {
                throw new SelectTypeException();
            }
            this.BeforeSetSelectedKeyList();
            try
            {
                this._selectedKeyList.Clear();
                this._selectedKeyList.Capacity = selectedKeyList.Count;
                this._selectedKeyList.AddRange(selectedKeyList);
            }
            finally
            {
                this.AfterSetSelectedKeyList();
            }
            this.UpdateText();
            this.UpdateIcon();
        }

        /// <summary>
        /// Edge counterpart of SetSelectedKey: both the list and the map end up holding just this
        /// key, with a new EdgeSide built from the side.
        /// </summary>
        public void SetSelectedSideNum(uint selectedKey, EdgeSide.SideNum selectedSide)
        {
            if (this._selectType != GTS2D_adp.SelectType._EDGE)
            {
                throw new SelectTypeException();
            }
            this.BeforeSetSelectedKeyList();
            try
            {
                this._selectedKeyList.Clear();
                this._selectedKeyList.Capacity = 1;
                this._selectedKeyList.Add(selectedKey);
                this._selectedEdgeDictionary.Clear();
                this._selectedEdgeDictionary.Add(selectedKey, new EdgeSide(selectedSide));
            }
            finally
            {
                this.AfterSetSelectedKeyList();
            }
            this.UpdateText();
            this.UpdateIcon();
        }

        /// <summary>
        /// Only stored here; UpdateSelectedKeyList reads it in multi-select mode.
        /// </summary>
        public void SetSelectOnly2DTriElem(bool bTri)
        {
            this._b2DTriElem = bTri;
        }

        /// <summary>
        /// The old skip list is always cleared; when bSkipCurv is false the argument is never read.
        /// </summary>
        public void SetSkipCurvKeys(bool bSkipCurv, List<uint> aSkipCurvK)
        {
            this._bSkipCurv = bSkipCurv;
            this._aSkipCurvK.Clear();
            if (bSkipCurv)
            {
                foreach (uint num in aSkipCurvK)
                {
                    this._aSkipCurvK.Add(num);
                }
            }
        }

        /// <summary>
        /// Hidden whenever a form takes over selection, shown again when a form closes.
        /// </summary>
        private static void SetVisibleGripNode(bool visible)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (docPoint.isConnectDB())
            {
                docPoint.mainAdapter.SetVisibleGripNode(visible);
            }
        }

        /// <summary>
        /// Keeps the active set in line with CanBeActiveState; a button not yet on a form is left
        /// alone. Add and remove are no-ops when the state already matches, so callers may call
        /// this freely.
        /// </summary>
        private void UpdateActiveState()
        {
            Form form = base.FindForm();
            if (form != null)
            {
                if (this.CanBeActiveState())
                {
                    AddToActiveSelectButtonList(form, this);
                }
                else
                {
                    RemoveFromActiveSelectButtonList(form, this);
                }
            }
        }

        /// <summary>
        /// Four states: checked and live (active form and enabled) shows the yellow icon, checked
        /// but not live the unchecked yellow one, unchecked with keys the green OK icon, and
        /// unchecked and empty the question mark. Only the key list is counted, which the edge
        /// setters keep in step with the map.
        /// </summary>
        private void UpdateIcon()
        {
            if (base.Checked)
            {
                if (this._inActiveForm && base.Enabled)
                {
                    this.Image = Resource.selecting_yellow_16;
                }
                else
                {
                    this.Image = Resource.selecting_yellow_unchecked_16;
                }
            }
            else if (this._selectedKeyList.Count > 0)
            {
                this.Image = Resource.ok_green_16;
            }
            else
            {
                this.Image = Resource.question_16;
            }
            // Control.Update paints the invalidated area now instead of waiting for the message
            // loop, so the new icon shows even during a long selection pass.
            base.Update();
        }

        /// <summary>
        /// Pulls the current selection of this button's type from the view. Skipped, with no event
        /// raised, while protect or _ignoreNotify is set, while the button can't be active, for
        /// types EnumSelectType doesn't count as primitive, and while disconnected.
        /// </summary>
        public void UpdateSelectedKeyList()
        {
            if (protect || this._ignoreNotify)
            {
                return;
            }
            if (!this.CanBeActiveState() || !EnumSelectType.IsPrimitiveSelectType(this._selectType))
            {
                return;
            }
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
            {
                return;
            }
            // Multi-select replaces the list with the view's keys of this type, optionally
            // filtered; keys filtered out are also deleted from the view so the view and the list
            // agree.
            if (this._multiSelectMode)
            {
                List<uint> currentKeys = docPoint.SelectControl.GetCurSelectKeyList(this._selectType);
                this._selectedKeyList.Clear();
                // Example: view keys 10, 11, 12, where element 11 has 3 node keys and the others
                // 4, leave the list as 10, 12 and deselect 11.
                if (this._b2DTriElem)
                {
                    List<uint> keptKeys = new List<uint>();
                    List<uint> rejectedKeys = new List<uint>();
                    foreach (uint key in currentKeys)
                    {
                        // A fresh element record is filled for each key; only its node-key count
                        // is read.
                        gdbAdapter.T_ELEM_CS elem = new gdbAdapter.T_ELEM_CS();
                        docPoint.meshAdapter.GetElem(key, elem);
                        if ((elem.aNodeK.Count != 4) && (elem.aNodeK.Count != 8))
                        {
                            rejectedKeys.Add(key);
                        }
                        else
                        {
                            keptKeys.Add(key);
                        }
                    }
                    this._selectedKeyList.Capacity = keptKeys.Count;
                    this._selectedKeyList.AddRange(keptKeys);
                    if (rejectedKeys.Count != 0)
                    {
                        docPoint.SelectControl.DeleteSelect(this, rejectedKeys, this._selectType);
                    }
                }
                else if (this._bSkipCurv)
                {
                    // Example: skip list 11 and view keys 10, 11 leave the list as 10 and deselect
                    // 11.
                    List<uint> keptKeys = new List<uint>();
                    List<uint> skippedKeys = new List<uint>();
                    foreach (uint key in currentKeys)
                    {
                        if (this._aSkipCurvK.Contains(key))
                        {
                            skippedKeys.Add(key);
                        }
                        else
                        {
                            keptKeys.Add(key);
                        }
                    }
                    this._selectedKeyList.Capacity = keptKeys.Count;
                    this._selectedKeyList.AddRange(keptKeys);
                    if (skippedKeys.Count != 0)
                    {
                        docPoint.SelectControl.DeleteSelect(this, skippedKeys, this._selectType);
                    }
                }
                else
                {
                    this._selectedKeyList.Capacity = currentKeys.Count;
                    this._selectedKeyList.AddRange(currentKeys);
                }
                // For edges the side map is replaced as a whole by the view's current map.
                if (this._selectType == GTS2D_adp.SelectType._EDGE)
                {
                    this._selectedEdgeDictionary.Clear();
                    this._selectedEdgeDictionary = docPoint.SelectControl.GetCurSelectEdgeDictionary();
                }
            }
            else
            {
                // Single-select keeps only the key the view reports for this type, deselects every
                // other key of the type (for edges, every other side), then moves focus on so the
                // next SelectButton can take the next pick.
                uint currentKey;
                if (docPoint.SelectControl.GetCurSelectKey(this._selectType, out currentKey))
                {
                    this._selectedKeyList.Clear();
                    this._selectedKeyList.Capacity = 1;
                    this._selectedKeyList.Add(currentKey);
                    if (this._selectType == GTS2D_adp.SelectType._EDGE)
                    {
                        EdgeSide.SideNum sideNum = docPoint.SelectControl.GetCurSelectSideNum(currentKey);
                        this._selectedEdgeDictionary.Clear();
                        this._selectedEdgeDictionary.Add(currentKey, new EdgeSide(sideNum));
                    }
                    HashSet<uint> otherKeys = docPoint.SelectControl.GetCurSelectKeySet(this._selectType);
                    if (this._selectType == GTS2D_adp.SelectType._EDGE)
                    {
                        Dictionary<uint, EdgeSide> otherEdges = docPoint.SelectControl.GetCurSelectEdgeDictionary();
                        // Subtracting this button's sides from the view's entry for the same key
                        // leaves only the other sides; an entry left empty is removed, so only
                        // keys with leftover sides are deselected.
                        otherEdges[currentKey].Subtract(this._selectedEdgeDictionary[currentKey]);
                        if (otherEdges[currentKey].GetCount() == 0)
                        {
                            otherEdges.Remove(currentKey);
                        }
                        if (otherEdges.Count != 0)
                        {
                            docPoint.SelectControl.DeleteSelectEdge(this, otherEdges);
                        }
                    }
                    else
                    {
                        // Example: view keys 5, 7, 9 with 5 reported as current leave 7 and 9 to
                        // deselect.
                        otherKeys.Remove(currentKey);
                        if (otherKeys.Count != 0)
                        {
                            docPoint.SelectControl.DeleteSelect(this, otherKeys.ToList(), this._selectType);
                        }
                    }
                    this.FocusToNextControl();
                }
                else
                {
                    // When the view has no key of this type, single-select clears the keys and
                    // the edge map.
                    this._selectedKeyList.Clear();
                    this._selectedEdgeDictionary.Clear();
                }
            }
            // Reached on every path past the early exits, including single-select with nothing
            // selected.
            this.RaiseSelectedKeyListChanged();
            this.UpdateText();
            this.UpdateIcon();
        }

        /// <summary>
        /// Acts only for the active form. With no active buttons the extra filter mode is switched
        /// off; otherwise the filter becomes the bitwise OR of every active button's type, so an
        /// _EDGE button and a button of another type give a filter admitting both, and Reselect
        /// then restores their stored keys.
        /// </summary>
        private static void UpdateSelectFilter(Form form, SelectType selectedType)
        {
            if (SelectButton.activeForm == form)
            {
                if (!dicActiveSelectButton.ContainsKey(form))
                {
                    ResetFormMainSelectFilter();
                }
                else
                {
                    List<SelectButton> list = dicActiveSelectButton[form];
                    SelectType type = GTS2D_adp.SelectType._NONE;
                    foreach (SelectButton button in list)
                    {
                        type |= button.SelectType;
                    }
                    DBAdapter docPoint = DBAdapter.GetDocPoint();
                    if (docPoint.isConnectDB())
                    {
                        bool flag = false;
                        if (protect)
                        {
                            flag = true;
                        }
                        else
                        {
                            protect = true;
                        }
                        // Suspension and protect wrap both the filter change and the reselect, so
                        // neither feeds back into UpdateSelectedKeyList.
                        docPoint.SelectControl.SuspendNotifySelect(true);
                        try
                        {
                            SetFormMainSelectFilter(type, type);
                            SelectButton.Reselect(form);
                        }
                        finally
                        {
                            docPoint.SelectControl.SuspendNotifySelect(false);
                            if (!flag)
                            {
                                protect = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the label from a count: for edges the sum of EdgeSide.GetCount over the map, so
        /// one edge holding two sides counts as 2, and otherwise the number of keys. At 0, a
        /// non-empty OrgText wins, else the IDS_ADP_SELECBTN_SELC_NAME_ format gets the type name;
        /// a non-zero count uses IDS_ADP_SELECBTN_SELC_KEY_ with type name and count.
        /// </summary>
        public void UpdateText()
        {
            int count = 0;
            if (this._selectType == GTS2D_adp.SelectType._EDGE)
            {
                foreach (EdgeSide side in this._selectedEdgeDictionary.Values)
                {
                    count += side.GetCount();
                }
            }
            else
            {
                count = this._selectedKeyList.Count;
            }
            string typeName;
            if (this._selectType == GTS2D_adp.SelectType._NONE)
            {
                typeName = TM._LS("IDS_OBJECT");
            }
            else
            {
                typeName = EnumSelectType.ToString(this._selectType);
            }
            string text = string.Empty;
            if (count == 0)
            {
                if (string.IsNullOrEmpty(this._orgText))
                {
                    text = string.Format(TM._LS("IDS_ADP_SELECBTN_SELC_NAME_"), typeName);
                }
                else
                {
                    text = this._orgText;
                }
            }
            else
            {
                text = string.Format(TM._LS("IDS_ADP_SELECBTN_SELC_KEY_"), typeName, count);
            }
            this.Text = text;
            base.Update();
        }
    }
}
