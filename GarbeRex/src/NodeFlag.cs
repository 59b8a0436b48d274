/*
 * A user control that lists the node flags offered by the table's node column and reports which of
 * them are checked. When the control loads, it fills its checked list box from the node column's
 * flag DataTable, with every item checked. Callers read the checked entries as display strings, as
 * list indices, or as flag values. The flag values are found by mapping each checked index back to
 * the row at the same position in that table.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MAF.UI.Forms.Grid;
using gdbAdapter;
using System.Data;

namespace GarbeRex
{
    public partial class NodeFlag : UserControl
    {
        /// <summary>
        /// Filled when the control loads; SelectedNodeFlags depends on its rows being in the same
        /// order as the list items.
        /// </summary>
        DataTable _dt;
        ActiveDialog _activeDialog;
        PostTableCtrl _tableCtrl;

        public NodeFlag(ActiveDialog activeDialog, PostTableCtrl tableCtrl)
        {
            // The table controller is stored before InitializeComponent so that it is already set
            // when the Load event runs UpdateItems.
            _tableCtrl = tableCtrl;
            _activeDialog = activeDialog;
            InitializeComponent();
        }

        private void NodeFlag_Load(object sender, EventArgs e)
        {
            UpdateItems();
        }

        private void UpdateItems()
        {
            this.lstNodeFlag.BeginUpdate();

            // The schema must contain a node column under this name, or the cast gives null and
            // the next call throws.
            PostNodeColumnSchema schema = _tableCtrl.Schema[PostNodeColumnSchema.NameSC] as PostNodeColumnSchema;
            _dt = schema.GetNodeFlagDataTable();
            foreach (DataRow row in _dt.Rows)
            {
                // The second argument checks each item as it is added, so every flag starts out
                // selected.
                this.lstNodeFlag.Items.Add(row[DataTableHelper.DisplayMember], true);
            }

            this.lstNodeFlag.EndUpdate();
        }

        public string[] CheckedItems
        {
            get
            {
                string[] items = new string[this.lstNodeFlag.CheckedItems.Count];
                this.lstNodeFlag.CheckedItems.CopyTo(items, 0);
                return items;
            }
        }

        public int[] CheckedIndices
        {
            get
            {
                int[] items = new int[this.lstNodeFlag.CheckedIndices.Count];
                this.lstNodeFlag.CheckedIndices.CopyTo(items, 0);
                return items;
            }
        }

        public uint[] SelectedNodeFlags
        {
            get
            {
                uint[] items = new uint[this.lstNodeFlag.CheckedIndices.Count];

                for (int i = 0; i < lstNodeFlag.CheckedIndices.Count; i++)
                {
                    // Looks up the row at the checked item's position and unboxes its value
                    // member. The cell must hold a boxed uint for the cast to succeed. With
                    // nothing checked, an empty array comes back without _dt being touched.
                    items[i] = (uint)_dt.Rows[this.lstNodeFlag.CheckedIndices[i]][DataTableHelper.ValueMember];
                }

                return items;
            }
        }



    }
}
