/*
 * Shows a checkable list of stages and steps for the dialog's selected PO key, taken from the
 * table control. The list is rebuilt on load and whenever the analysis case changes, and every
 * item starts checked. SelectedPLKeys returns the keys stored in the Tag of the checked items. The
 * control registers for language updates only while it has a window handle.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GTS2D_adp;

namespace GarbeRex
{
    // 단계 / 스텝
    public partial class StageStep : UserControl, ObserverLanguage
    {
        ActiveDialog _activeDialog;
        PostTableCtrl _tableCtrl;

        public StageStep(ActiveDialog activeDialog, PostTableCtrl tableCtrl)
        {
            this._activeDialog = activeDialog;
            this._tableCtrl = tableCtrl;

            InitializeComponent();
            // Runs after InitializeComponent because label1 exists only once the designer code has
            // created it.
            ApplyLanguage();
        }

        private void StageStep_Load(object sender, EventArgs e)
        {
            UpdateItems();
        }

        private void UpdateItems()
        {
            // Wraps the clear-and-refill in BeginUpdate/EndUpdate so the list repaints once, not
            // once per item.
            lstStageStep.BeginUpdate();

            this.lstStageStep.Items.Clear();
            DataTable elemStgDtbl = _tableCtrl.GetStageStepDataTable(this._activeDialog.SelectedPOKey);

            foreach (DataRow row in elemStgDtbl.Rows)
            {
                ListViewItem item = new ListViewItem((string)row[DataTableHelper.DisplayMember]);
                item.Tag = row[DataTableHelper.ValueMember];
                // Every rebuild checks all items again, so any earlier unchecking is lost when
                // AnalysisCaseChanged reloads the list.
                item.Checked = true;
                lstStageStep.Items.Add(item);
            }
            lstStageStep.EndUpdate();
            lstStageStep.Scroll(-30, 0);
        }

        public void AnalysisCaseChanged()
        {
            UpdateItems();
        }

        private void ApplyLanguage()
        {
            label1.Text = TM._LS("IDS_TB_STAGSTEP");            
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            // Attaching here and detaching in OnHandleDestroyed ties the language registration to
            // the window handle's lifetime.
            TM.INSTANCE.LangAttach(this);
            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            TM.INSTANCE.LangDetach(this);
            base.OnHandleDestroyed(e);
        }

        public uint[] SelectedPLKeys
        {
            get
            {
                uint[] aPlKeys = new uint[lstStageStep.CheckedItems.Count];
                for (int i = 0; i < aPlKeys.Length; ++i)
                {
                    ListViewItem viewItem = this.lstStageStep.CheckedItems[i];
                    // Unboxing to uint succeeds only if the ValueMember value is stored as a uint;
                    // any other numeric type throws InvalidCastException.
                    aPlKeys[i] = (uint)viewItem.Tag;
                }
                return aPlKeys;
            }
        }

        #region Language
        void ObserverLanguage.LangUpdate()
        {
            this.ApplyLanguage();
        }
        #endregion

        private void StageStep_SizeChanged(object sender, EventArgs e)
        {

        }
    }
}
