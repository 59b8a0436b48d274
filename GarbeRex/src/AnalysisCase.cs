using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GTS2D_adp;
using MLib;

namespace GarbeRex
{
    /// <summary>
    /// Section of the result table filter (ActiveDialog): the analysis case whose results are shown and
    /// the nodes or elements to show, as an ID list ("1to10 15"); an empty list means all of them. The
    /// list starts as the nodes or elements picked in the view.
    /// </summary>
    public class AnalysisCase : UserControl, ObserverLanguage
    {
        private readonly ActiveDialog _activeDialog;
        private readonly PostTableCtrl _tableCtrl;
        private DataTable _dtCase;

        private Label _lblCase;
        private ComboBox _cmbCase;
        private Label _lblID;
        private TextBox _txtID;

        public AnalysisCase(ActiveDialog activeDialog, PostTableCtrl tableCtrl)
        {
            _activeDialog = activeDialog;
            _tableCtrl = tableCtrl;
            InitializeComponent();
            ApplyLanguage();
            UpdateItems();
        }

        /// <summary>Cases with results (key, name) and the post view's current one chosen (else the first); the ID list from the view's pick.</summary>
        private void UpdateItems()
        {
            _dtCase = _tableCtrl.GetAnalysisCaseDataTable();
            _cmbCase.Items.Clear();
            foreach (DataRow row in _dtCase.Rows)
                _cmbCase.Items.Add(row[DataTableHelper.DisplayMember]);
            DBAdapter db = DBAdapter.GetDocPoint();
            uint current = 0;
            if (db.isConnectDB())
                db.postViewAdapter.GetCurrentPOsifK(ref current);
            if (!SelectCase(current) && _dtCase.Rows.Count > 0)
                _cmbCase.SelectedIndex = 0;

            if (db.isConnectDB() && db.SelectControl != null)
            {
                uint[] picked = db.SelectControl.GetCurSelectKeyArray(IsNodeKeyed ? SelectType._NODE : SelectType._ELEMENT);
                if (picked != null && picked.Length > 0)
                    _txtID.Text = MIDListParser.IntListToOpString(picked.ToList());
            }
        }

        private void ApplyLanguage()
        {
            _lblCase.Text = TM._LS("IDS_TB_ANALCASE");
            _lblID.Text = IsNodeKeyed ? TM._LS("IDS_NODE") : TM._LS("IDS_ELEMENT");
        }

        void ObserverLanguage.LangUpdate()
        {
            ApplyLanguage();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            TM.INSTANCE.LangAttach(this);
            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            TM.INSTANCE.LangDetach(this);
            base.OnHandleDestroyed(e);
        }

        /// <summary>Name of the chosen case; empty when there is none.</summary>
        public string SelectedAnalysisCase
        {
            get
            {
                int i = _cmbCase.SelectedIndex;
                return i < 0 ? string.Empty : (string)_dtCase.Rows[i][DataTableHelper.DisplayMember];
            }
        }

        /// <summary>Result set key (POsif) of the chosen case; 0 when there is none.</summary>
        public uint SelectedPOKey
        {
            get
            {
                int i = _cmbCase.SelectedIndex;
                return i < 0 ? 0 : (uint)_dtCase.Rows[i][DataTableHelper.ValueMember];
            }
        }

        /// <summary>True when the table's rows are nodes: a node table, or a table whose keys are nodes (a node result calculation).</summary>
        private bool IsNodeKeyed
        {
            get { return _tableCtrl.IsNodeTable || _tableCtrl.KeyTypeName == "Node"; }
        }

        /// <summary>The nodes (tables keyed by node) or elements of the ID list that are in the model; all of them when the list is empty.</summary>
        public List<uint> SelectedIDKeys
        {
            get
            {
                DBAdapter db = DBAdapter.GetDocPoint();
                if (!db.isConnectDB())
                    return new List<uint>();
                uint[] keys;
                if (IsNodeKeyed)
                    db.meshAdapter.GetNodeKeyList(out keys);
                else
                    db.meshAdapter.GetElemKeyList(out keys);
                List<uint> all = keys.ToList();
                string text = _txtID.Text.Trim();
                if (text.Length == 0)
                    return all;
                return MIDListParser.StringToIntList(text, all, true);
            }
        }

        /// <summary>The ID list as text (e.g. "1to10 15"); empty for all.</summary>
        public string IDList
        {
            get { return _txtID.Text; }
            set { _txtID.Text = value ?? string.Empty; }
        }

        /// <summary>Chooses the case of result set <paramref name="poKey"/>; false when it has no results.</summary>
        public bool SelectCase(uint poKey)
        {
            for (int i = 0; i < _dtCase.Rows.Count; i++)
            {
                if ((uint)_dtCase.Rows[i][DataTableHelper.ValueMember] == poKey)
                {
                    _cmbCase.SelectedIndex = i;
                    return true;
                }
            }
            return false;
        }

        private void OnCaseChanged(object sender, EventArgs e)
        {
            if (_activeDialog.AnalysisCaseChanged != null)
                _activeDialog.AnalysisCaseChanged();
        }

        private void InitializeComponent()
        {
            _lblCase = new Label();
            _cmbCase = new ComboBox();
            _lblID = new Label();
            _txtID = new TextBox();
            SuspendLayout();

            _lblCase.Location = new Point(2, 2);
            _lblCase.Size = new Size(140, 20);
            _lblCase.Text = "Analysis Case";

            _cmbCase.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _cmbCase.DropDownStyle = ComboBoxStyle.DropDownList;
            _cmbCase.Location = new Point(2, 24);
            _cmbCase.Size = new Size(140, 20);
            _cmbCase.SelectedIndexChanged += OnCaseChanged;

            _lblID.Location = new Point(2, 50);
            _lblID.Size = new Size(140, 20);
            _lblID.Text = "ID";

            _txtID.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _txtID.Location = new Point(2, 72);
            _txtID.Size = new Size(140, 20);

            Controls.Add(_lblCase);
            Controls.Add(_cmbCase);
            Controls.Add(_lblID);
            Controls.Add(_txtID);
            Name = "AnalysisCase";
            Size = new Size(146, 98);
            ResumeLayout(false);
        }
    }
}
