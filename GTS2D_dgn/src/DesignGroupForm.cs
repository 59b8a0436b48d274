/*
 * Lists the document's design groups by name and adds, renames or deletes them through dgnAdapter.
 * Every action first calls the adapter. On success it rebuilds the list with Data2Dlg and
 * reselects the affected row. The list holds only names, so SelectedKey maps the selected name
 * back to its key with GetDgrpKey. When add or rename returns false, Refused shows one shared
 * message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;
using MLib;

namespace GTS2D_dgn
{
    /// <summary>
    /// Design groups of the tunnel members: lists them and adds, renames and deletes them (a deleted
    /// group takes its members with it). Changes are stored at once; Close ends the dialog.
    /// </summary>
    public class DesignGroupForm : MFormBase
    {
        /// <summary>
        /// Taken once at construction; each method that reaches the adapters first checks
        /// isConnectDB, either directly or through SelectedKey.
        /// </summary>
        private readonly DBAdapter _DB = DBAdapter.GetDocPoint();
        private readonly ListBox lstGroup = new ListBox();
        private readonly Label lblName = new Label();
        private readonly TextBox txtName = new TextBox();
        private readonly Button btnAdd = new Button();
        private readonly Button btnModify = new Button();
        private readonly Button btnDelete = new Button();
        private readonly Button btnClose = new Button();

        public DesignGroupForm()
        {
            this.Name = "DesignGroupForm";
            this.Text = TM._LS("Design Group", "IDS_DGN_TUNNEL_DESIGN_GROUP");
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.NDlgType = MFormBaseType.Modal;
            this.ClientSize = new Size(330, 232);

            lstGroup.SetBounds(8, 8, 180, 216);
            lblName.SetBounds(196, 8, 126, 16);
            txtName.SetBounds(196, 26, 126, 21);
            btnAdd.SetBounds(196, 56, 126, 23);
            btnModify.SetBounds(196, 84, 126, 23);
            btnDelete.SetBounds(196, 112, 126, 23);
            btnClose.SetBounds(196, 201, 126, 23);
            lblName.Text = TM._LS("Name", "IDS_NAME");
            btnAdd.Text = TM._LS("Add", "IDS_ADD");
            btnModify.Text = TM._LS("Modify", "IDS_MODIFY");
            btnDelete.Text = TM._LS("Delete", "IDS_DEL");
            btnClose.Text = TM._LS("IDS_CLOSE");
            // Escape presses btnClose through CancelButton, so the dialog always ends with OK; no
            // change is undone on close.
            btnClose.DialogResult = DialogResult.OK;
            this.CancelButton = btnClose;
            this.Controls.AddRange(new Control[] { lstGroup, lblName, txtName, btnAdd, btnModify, btnDelete, btnClose });

            // Copies the picked name into the box so Modify starts from it; the null check covers
            // selection changes with no item, such as while Data2Dlg clears the list.
            lstGroup.SelectedIndexChanged += (s, e) => { if (lstGroup.SelectedItem != null) txtName.Text = (string)lstGroup.SelectedItem; };
            btnAdd.Click += new EventHandler(btnAdd_Click);
            btnModify.Click += new EventHandler(btnModify_Click);
            btnDelete.Click += new EventHandler(btnDelete_Click);

            Data2Dlg();
        }

        /// <summary>The names of the design groups, in key order.</summary>
        public override void Data2Dlg()
        {
            // Remembered by name, since the rebuild below clears the list and its selection.
            string cur = lstGroup.SelectedItem as string;
            lstGroup.Items.Clear();
            // When disconnected the list stays empty.
            if (_DB.isConnectDB() == false) return;
            uint[] keys;
            T_DGRP_CS Dgrp = new T_DGRP_CS();
            // The loop runs to the returned count n rather than keys.Length.
            int n = _DB.dgnAdapter.GetDgrpKeyList(out keys);
            for (int i = 0; i < n; i++)
            {
                // A key whose GetDgrp fails is skipped, so list positions need not match keys;
                // this is why SelectedKey looks keys up by name.
                if (_DB.dgnAdapter.GetDgrp(keys[i], Dgrp)) lstGroup.Items.Add(Dgrp.strName);
            }
            if (cur != null) lstGroup.SelectedItem = cur;
        }

        /// <summary>Adds a group named as the name box; false (and nothing added) when the name is empty or taken.</summary>
        public bool AddGroup(string name)
        {
            // The adapter decides what is refused; on refusal the list is neither rebuilt nor
            // reselected.
            if (_DB.isConnectDB() == false || !_DB.dgnAdapter.AddDgrp(new T_DGRP_CS { strName = name.Trim() })) return false;
            Data2Dlg();
            // Selecting the trimmed name writes it back into the box through the
            // SelectedIndexChanged handler, so " A " becomes "A".
            lstGroup.SelectedItem = name.Trim();
            return true;
        }

        /// <summary>Renames the selected group; false when none is selected or the name is empty or another group's.</summary>
        public bool RenameGroup(string name)
        {
            // 0 stands for no selection or no connection.
            uint key = SelectedKey();
            if (key == 0 || !_DB.dgnAdapter.ModifyDgrp(key, new T_DGRP_CS { strName = name.Trim() })) return false;
            Data2Dlg();
            lstGroup.SelectedItem = name.Trim();
            return true;
        }

        /// <summary>Deletes the selected group and its members; false when none is selected.</summary>
        public bool DeleteGroup()
        {
            uint key = SelectedKey();
            if (key == 0 || !_DB.dgnAdapter.DelDgrp(key)) return false;
            // The position is read before the rebuild, because the deleted name can no longer be
            // restored by Data2Dlg.
            int i = lstGroup.SelectedIndex;
            Data2Dlg();
            // Keeps the selection at the same place, clamped to the end: deleting row 2 of 3
            // leaves 2 rows and selects row 1.
            if (lstGroup.Items.Count > 0) lstGroup.SelectedIndex = Math.Min(i, lstGroup.Items.Count - 1);
            return true;
        }

        private uint SelectedKey()
        {
            if (_DB.isConnectDB() == false || lstGroup.SelectedItem == null) return 0;
            return _DB.dgnAdapter.GetDgrpKey((string)lstGroup.SelectedItem);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!AddGroup(txtName.Text)) Refused();
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            if (!RenameGroup(txtName.Text)) Refused();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // A false result shows no message, unlike add and rename.
            DeleteGroup();
        }

        private void Refused()
        {
            // The product name is the caption.
            MessageBox.Show(this, TM._LS("The name is empty or already used.", "IDS_DGN_NAME_REFUSED"), DBAdapter.GetProductName());
        }
    }
}
