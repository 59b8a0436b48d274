/*
 * _DbldD is the working copy of one building between the controls and the design adapter. Choosing
 * a row reads it by key and Data2Dlg shows it; Add and Modify read the controls back with
 * Dlg2Data, then write through dgnAdapter. _nCurKey is the building being edited, and
 * Update_BuildingList rebuilds the list after each change and reselects that key. _IsInit mutes
 * the list's selection handler while rows are refilled. Texts follow TM language changes while the
 * control's handle exists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;

namespace GTS2D_dgn
{
    /// <summary>
    /// Adjacent buildings of a tunnel design (second tab of DesignMemberPage): lists them and adds,
    /// modifies and deletes them. A building is its name, the nodes under it, the two nodes between
    /// which its angular distortion is taken, and its limit (DesignAdjacentBuildingUserDefinedPage).
    /// </summary>
    public class DesignAdjacentBuildingPage : UserControl, ObserverLanguage
    {
        /// <summary>
        /// Taken once when the page is built; each database step checks isConnectDB first.
        /// </summary>
        private readonly DBAdapter _DB = DBAdapter.GetDocPoint();
        /// <summary>
        /// Zero means no building is being edited, and Modify and Delete then do nothing.
        /// </summary>
        private uint _nCurKey;
        private T_DBLD_CS _DbldD = new T_DBLD_CS();
        /// <summary>
        /// While true, lstBuilding_SelectedIndexChanged returns at once, so filling or clearing
        /// rows loads no record.
        /// </summary>
        private bool _IsInit;

        private readonly ListView lstBuilding = new ListView();
        private readonly ColumnHeader chID = new ColumnHeader();
        private readonly ColumnHeader chName = new ColumnHeader();
        private readonly GroupBox groupBox1 = new GroupBox();
        private readonly Label lblName = new Label();
        private readonly TextBox txtName = new TextBox();
        public SelectButton btnSelectObject = new SelectButton();
        public SelectButton btnSelect1stNode = new SelectButton();
        public SelectButton btnSelect2ndNode = new SelectButton();
        private readonly DesignAdjacentBuildingUserDefinedPage _criteriaPage = new DesignAdjacentBuildingUserDefinedPage();
        private readonly Button btnAdd = new Button();
        private readonly Button btnModify = new Button();
        private readonly Button btnDelete = new Button();

        public DesignAdjacentBuildingPage()
        {
            _IsInit = true;
            InitializeComponent();
            ApplyLanguage();
            Update_BuildingList();
            // Shows the still empty record and clears the model's picks.
            Data2Dlg();
            _IsInit = false;
        }

        /// <summary>
        /// The three select buttons pick nodes in group mode: the object button takes many nodes,
        /// each node button takes one.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            lstBuilding.Name = "lstBuilding";
            groupBox1.Name = "groupBox1";
            txtName.Name = "txtName";
            btnSelectObject.Name = "btnSelectObject";
            btnSelect1stNode.Name = "btnSelect1stNode";
            btnSelect2ndNode.Name = "btnSelect2ndNode";
            _criteriaPage.Name = "criteriaPage";
            btnAdd.Name = "btnAdd";
            btnModify.Name = "btnModify";
            btnDelete.Name = "btnDelete";
            lstBuilding.Columns.AddRange(new ColumnHeader[] { chID, chName });
            chID.Text = "ID";
            chID.Width = 30;
            chName.Width = 150;
            lstBuilding.FullRowSelect = true;
            lstBuilding.HideSelection = false;
            lstBuilding.MultiSelect = false;
            lstBuilding.View = View.Details;
            lstBuilding.SetBounds(3, 3, 214, 209);
            lstBuilding.SelectedIndexChanged += new EventHandler(lstBuilding_SelectedIndexChanged);

            groupBox1.SetBounds(223, 0, 424, 212);
            lblName.SetBounds(6, 17, 100, 14);
            txtName.SetBounds(113, 14, 143, 21);
            btnSelectObject.SetBounds(6, 40, 250, 24);
            btnSelect1stNode.SetBounds(6, 68, 122, 24);
            btnSelect2ndNode.SetBounds(134, 68, 122, 24);
            foreach (SelectButton btn in new[] { btnSelectObject, btnSelect1stNode, btnSelect2ndNode })
            {
                btn.Appearance = Appearance.Button;
                btn.GroupMode = true;
                btn.InActiveForm = true;
                btn.SelectType = SelectType._NODE;
                btn.SelectMode = true;
            }
            btnSelectObject.Checked = true;
            btnSelectObject.MultiSelectionMode = true;
            btnSelect1stNode.MultiSelectionMode = false;
            btnSelect2ndNode.MultiSelectionMode = false;
            _criteriaPage.SetBounds(6, 96, 412, 110);
            groupBox1.Controls.AddRange(new Control[] { lblName, txtName, btnSelectObject, btnSelect1stNode, btnSelect2ndNode, _criteriaPage });

            btnAdd.SetBounds(410, 218, 75, 23);
            btnModify.SetBounds(491, 218, 75, 23);
            btnDelete.SetBounds(572, 218, 75, 23);
            btnAdd.Click += new EventHandler(btnAdd_Click);
            btnModify.Click += new EventHandler(btnModify_Click);
            btnDelete.Click += new EventHandler(btnDelete_Click);

            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.AddRange(new Control[] { lstBuilding, groupBox1, btnAdd, btnModify, btnDelete });
            this.Name = "DesignAdjacentBuildingPage";
            this.Size = new Size(650, 245);
            this.ResumeLayout(false);
        }

        private void ApplyLanguage()
        {
            chName.Text = TM._LS("Name", "IDS_NAME");
            lblName.Text = TM._LS("Name", "IDS_NAME");
            groupBox1.Text = TM._LS("IDS_DGN_MEMBER_ADJACENTBUILDING");
            btnSelectObject.OrgText = TM._LS("Nodes under the building", "IDS_DGN_ADJACENTBUILDING_NODES");
            btnSelect1stNode.OrgText = TM._LS("1st node", "IDS_DGN_ADJACENTBUILDING_NODE1");
            btnSelect2ndNode.OrgText = TM._LS("2nd node", "IDS_DGN_ADJACENTBUILDING_NODE2");
            btnAdd.Text = TM._LS("Add", "IDS_ADD");
            btnModify.Text = TM._LS("Modify", "IDS_MODIFY");
            btnDelete.Text = TM._LS("Delete", "IDS_DEL");
        }

        void ObserverLanguage.LangUpdate()
        {
            ApplyLanguage();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            // Registered only while the handle exists; OnHandleDestroyed detaches the page again.
            TM.INSTANCE.LangAttach(this);
            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            TM.INSTANCE.LangDetach(this);
            base.OnHandleDestroyed(e);
        }

        #region DLG<->DATA
        public bool Dlg2Data()
        {
            _DbldD.strName = txtName.Text.Trim();
            _DbldD.aNodeK = btnSelectObject.GetSelectedKeyList();
            uint nodeK;
            // An empty single-node pick stores 0, which Data2Dlg later drops through
            // ExistingNodes.
            _DbldD.Node1K = btnSelect1stNode.GetSelectedKey(out nodeK) ? nodeK : 0;
            _DbldD.Node2K = btnSelect2ndNode.GetSelectedKey(out nodeK) ? nodeK : 0;
            _criteriaPage.GetData(ref _DbldD.bUseDisp, ref _DbldD.dUserDisp, ref _DbldD.dUserSettle);
            // Always true here, yet each caller still checks the result.
            return true;
        }

        /// <summary>Shows the building; nodes that no longer exist are left out of the selections.</summary>
        public void Data2Dlg()
        {
            txtName.Text = _DbldD.strName;
            if (_DB.isConnectDB())
            {
                // Clears the current model picks before the three buttons receive this building's
                // nodes.
                _DB.SelectControl.DeselectAll();
            }
            btnSelectObject.SetSelectedKeyList(ExistingNodes(_DbldD.aNodeK));
            // Key 0 or a deleted node leaves the button with an empty list.
            btnSelect1stNode.SetSelectedKeyList(ExistingNodes(new List<uint> { _DbldD.Node1K }));
            btnSelect2ndNode.SetSelectedKeyList(ExistingNodes(new List<uint> { _DbldD.Node2K }));
            _criteriaPage.SetData(_DbldD.bUseDisp, _DbldD.dUserDisp, _DbldD.dUserSettle);
        }

        private List<uint> ExistingNodes(List<uint> keys)
        {
            List<uint> result = new List<uint>();
            if (_DB.isConnectDB() == false)
            {
                return result;
            }
            foreach (uint key in keys)
            {
                if (key != 0 && _DB.meshAdapter.ExistNode(key))
                {
                    result.Add(key);
                }
            }
            return result;
        }
        #endregion

        /// <summary>Selects the row of building <paramref name="nKey"/>, which loads it; key 0 or an unlisted key changes nothing.</summary>
        public void SelectKey(uint nKey)
        {
            if (nKey == 0)
            {
                return;
            }
            foreach (ListViewItem item in lstBuilding.Items)
            {
                // The Tag holds the building key. Selecting the item fires SelectedIndexChanged,
                // which loads the record when the key differs from _nCurKey.
                if ((uint)item.Tag == nKey)
                {
                    lstBuilding.SelectedIndices.Clear();
                    item.Selected = true;
                    return;
                }
            }
        }

        /// <summary>Lists the buildings (the row's Tag is the key) and selects the current one again, or the row at the same place.</summary>
        private void Update_BuildingList()
        {
            int iSel = lstBuilding.SelectedIndices.Count > 0 ? lstBuilding.SelectedIndices[0] : -1;
            // Saved and restored rather than cleared, so a rebuild during construction leaves the
            // flag true.
            bool init = _IsInit;
            _IsInit = true;
            lstBuilding.Items.Clear();
            if (_DB.isConnectDB())
            {
                uint[] keys;
                T_DBLD_CS Dbld = new T_DBLD_CS();
                int n = _DB.dgnAdapter.GetDbldKeyList(out keys);
                for (int i = 0; i < n; i++)
                {
                    if (_DB.dgnAdapter.GetDbld(keys[i], Dbld) == false)
                    {
                        continue;
                    }
                    // The ID column is a running row number, not the key, so a building skipped
                    // because GetDbld failed leaves no gap.
                    ListViewItem lvItem = new ListViewItem((lstBuilding.Items.Count + 1).ToString());
                    lvItem.SubItems.Add(Dbld.strName);
                    lvItem.Tag = keys[i];
                    lstBuilding.Items.Add(lvItem);
                }
            }
            // Restored before reselecting, so the handler runs again; for the current key it loads
            // nothing, since the key equals _nCurKey.
            _IsInit = init;
            foreach (ListViewItem item in lstBuilding.Items)
            {
                if ((uint)item.Tag == _nCurKey)
                {
                    item.Selected = true;
                    return;
                }
            }
            // When the current key is no longer listed, for example after a delete, the row at the
            // old place is selected, clamped to the end. Deleting the third of three rows selects
            // row 2, and that building loads.
            if (iSel >= 0 && lstBuilding.Items.Count > 0)
            {
                lstBuilding.Items[Math.Min(iSel, lstBuilding.Items.Count - 1)].Selected = true;
            }
        }

        #region event
        private void lstBuilding_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_IsInit || _DB.isConnectDB() == false || lstBuilding.SelectedItems.Count == 0)
            {
                return;
            }
            uint nK = (uint)lstBuilding.SelectedItems[0].Tag;
            if (nK != _nCurKey && _DB.dgnAdapter.GetDbld(nK, _DbldD))
            {
                _nCurKey = nK;
                Data2Dlg();
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (_DB.isConnectDB() == false || Dlg2Data() == false)
            {
                return;
            }
            // A name that is empty or already used is refused, as on the tunnel member page.
            if (_DB.dgnAdapter.AddDbld(_DbldD) == false)
            {
                return;
            }
            // AddDbld returns only success, so the new key is found by name; the rebuild then
            // selects its row.
            _nCurKey = _DB.dgnAdapter.GetDbldKey(_DbldD.strName);
            Update_BuildingList();
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            if (_DB.isConnectDB() == false || _nCurKey == 0 || Dlg2Data() == false)
            {
                return;
            }
            if (_DB.dgnAdapter.ModifyDbld(_nCurKey, _DbldD) == false)
            {
                return;
            }
            // The rebuild shows a changed name and keeps the same key selected.
            Update_BuildingList();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (_DB.isConnectDB() == false || _nCurKey == 0 || _DB.dgnAdapter.DelDbld(_nCurKey) == false)
            {
                return;
            }
            // Cleared so the rebuild does not look for the deleted key and falls back to the row
            // at the same place.
            _nCurKey = 0;
            Update_BuildingList();
        }
        #endregion
    }
}
