/*
 * Provides a panel for editing tunnel design members: a list of existing members on the left and
 * editing fields for one member on the right. Loading works like this: selecting a list row
 * resolves its key into _nCurKey, GetDtnl fills the shared _DtnlD record, and Data2Dlg pushes that
 * record into the controls. Saving works the other way: Add and Modify call Dlg2Data to copy the
 * controls back into _DtnlD before passing it to the adapter. Rows carry no key of their own, so
 * each row's key is looked up from its group name and member name. _IsInit keeps the event
 * handlers idle while the constructor sets up the controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GTS2D_adp;

namespace GTS2D_dgn
{
    public partial class DesignTunnelMemberPage : UserControl, GTS2D_adp.ObserverLanguage
    {

        /// <summary>
        /// The document-level adapter used for every database, geometry, mesh and selection call in
        /// this control.
        /// </summary>
        private DBAdapter _DB = DBAdapter.GetDocPoint();
        /// <summary>
        /// Key of the member currently selected in the list, with 0 meaning none. Up, Down, Modify
        /// and Delete act on this key, and Update_TunnelMemberList uses it to restore the
        /// selection.
        /// </summary>
        uint _nCurKey;
        /// <summary>
        /// A single working record shared by both directions: GetDtnl fills it in place, Data2Dlg
        /// reads it, and Dlg2Data overwrites it before it is sent to the adapter.
        /// </summary>
        gdbAdapter.T_DTNL_CS _DtnlD;

        /// <summary>
        /// Both pages live in panelTunnelCheckItem, and ChangeMemberType decides which one is
        /// visible.
        /// </summary>
        DesignTunnelCheckItemPage _checkItemPage;
        DesignTunnelCheckLiningPage _checkLiningPage;

        /// <summary>
        /// True only while the constructor runs, so that setting combo indices during setup does
        /// not trigger ChangeSelectMode, ChangeMemberType or a record load.
        /// </summary>
        bool _IsInit;

        /// <summary>
        /// The order matters: InitCtrls creates the two check pages through
        /// InitializePageComponent, and Data2Dlg calls into those pages. Calling Data2Dlg first
        /// would therefore hit null fields.
        /// </summary>
        public DesignTunnelMemberPage()
        {
            _IsInit = true;
            _nCurKey = 0;
            _DtnlD = new gdbAdapter.T_DTNL_CS();
            this.InitializeComponent();
            ApplyLanguage();
            InitCtrls();
            Data2Dlg();
            _IsInit = false;
        }

        void GTS2D_adp.ObserverLanguage.LangUpdate()
        {
            ApplyLanguage();
        }

        /// <summary>
        /// Re-applies localized captions to the list columns, labels and buttons. Layout is
        /// suspended so that all the text changes are laid out in one pass.
        /// </summary>
        void ApplyLanguage()
        {
            groupBox1.SuspendLayout();
            this.SuspendLayout();

            //
            // lstTunnelMember
            // 
            this.chGroup.Text = TM._LS("IDS_DGN_TUNNEL_DESIGN_GROUP");
            this.chName.Text = TM._LS(TM._LS("IDS_NAME"));
            this.chType.Text = TM._LS(TM._LS("IDS_KIND"));

            //
            // btnSelectObject
            // 
            this.btnSelectObject.OrgText = TM._LS(TM._LS("IDS_SELECT_OBJECT"));
            this.btnSelectObject.Text = TM._LS(TM._LS("IDS_SELECT_OBJECT"));

            // 
            // labelKind
            // 
            this.label3.Text = TM._LS(TM._LS("IDS_KIND"));
            //
            // labelName
            //
            this.label2.Text = TM._LS(TM._LS("IDS_NAME"));
            //
            // labelDesignGroup
            // 
            this.label1.Text = TM._LS(TM._LS("IDS_DGN_TUNNEL_DESIGN_GROUP"));

            //
            // btnAdd
            //
            this.btnAdd.Text = TM._LS(TM._LS("IDS_ADD"));

            btnModify.Text = TM._LS("IDS_MODIFY");
            btnDelete.Text = TM._LS("IDS_DEL");
            btnUp.Text = TM._LS("IDS_UP");
            btnDown.Text = TM._LS("IDS_DOWN");


            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();

            this.ResumeLayout(false);
        }


        /// <summary>
        /// Fills the member list and both combos, then creates the check pages. The order of
        /// entries in cmbKeyType (line, node, 1D element) must match the indices 0, 1 and 2 used by
        /// GetKeyTypeID and GetKeyTypeCmbIndex.
        /// </summary>
        public void InitCtrls()
        {
            this.Update_TunnelMemberList();

            // The design type combo stores each enum value as its key, so GetCurSelKey and
            // SetCurrentSelByKey work with DesignTunnelType values rather than list positions.
            // Only Ground, Shotcrete and RockBolt are offered here.
            cmbDesignType.ResetItem();
            cmbDesignType.AddItem((uint)DesignTunnelType.eDesignTunnelType_Ground, TM._LS("IDS_SWX_COMM_GROUND"));
            cmbDesignType.AddItem((uint)DesignTunnelType.eDesignTunnelType_Shotcrete, TM._LS("IDS_DGN_TUNNEL_SHOTCRETE"));
            cmbDesignType.AddItem((uint)DesignTunnelType.eDesignTunnelType_RockBolt, TM._LS("IDS_DGN_TUNNEL_ROCKBOLT"));



            cmbKeyType.Items.Clear();
            cmbKeyType.Items.AddRange(new object[] {
            TM._LS("IDS_SWX_COMM_LINE"),
            TM._LS("IDS_NODE"),
            TM._LS("IDS_1DELEM")});
            // Index 1 is the node entry. ChangeSelectMode then sets the select button's SelectType
            // to match.
            cmbKeyType.SelectedIndex = 1;
            ChangeSelectMode();
            btnSelectObject.SelectMode = true;

            InitializePageComponent();
        }

        /// <summary>
        /// Copies every control into _DtnlD and always returns true. The group key is found by
        /// looking up the combo text by name. The key list is replaced rather than appended to.
        /// Both the check-flag page and the lining rebar page are read whatever the member type is.
        /// </summary>
        public bool Dlg2Data()
        {
            _DtnlD.DgrpK = _DB.dgnAdapter.GetDgrpKey(cmbDesignGroup.Text);
            _DtnlD.strName = txtName.Text;
            _DtnlD.nType = cmbDesignType.GetCurSelKey();
            _DtnlD.nKeyType = GetKeyTypeID(cmbKeyType.SelectedIndex);
            List<uint> selectKeyList = btnSelectObject.GetSelectedKeyList();
            _DtnlD.aKeyList.Clear();
            for (int i = 0; i < selectKeyList.Count; i++)
            {
                _DtnlD.aKeyList.Add(selectKeyList[i]);
            }
            // GetData writes straight into the record's flag arrays by ref: index 0 and 1 of the
            // displacement and stress arrays, plus the force flag.
            _checkItemPage.GetData(ref _DtnlD.bChkDisp[0], ref _DtnlD.bChkDisp[1],
                ref _DtnlD.bChkStress[0], ref _DtnlD.bChkStress[1], ref _DtnlD.bChkForce);

            _checkLiningPage.GetRebarData(ref _DtnlD);

            return true;
        }

        /// <summary>
        /// Pushes _DtnlD into the controls. Stored object keys are filtered so that only curves,
        /// nodes or elements that still exist are selected again. A key type other than these three
        /// yields an empty selection.
        /// </summary>
        public void Data2Dlg()
        {
            Update_CmbDesignGroup(_DtnlD.DgrpK);
            this.txtName.Text = _DtnlD.strName;
            cmbDesignType.SetCurrentSelByKey(_DtnlD.nType);
            cmbKeyType.SelectedIndex = GetKeyTypeCmbIndex(_DtnlD.nKeyType);
            ChangeSelectMode();
            // Clears the scene selection before the surviving keys are handed to the select
            // button, so objects from the previous member do not stay selected.
            _DB.SelectControl.DeselectAll();
            List<uint> selectKeyList = new List<uint>();
            if (_DtnlD.nKeyType == (uint)GTS2D_adp.SelectType._CURVE)
            {
                for (int i = 0; i < _DtnlD.aKeyList.Count; i++)
                {
                    if (_DB.geomAdapter.ExistCurv(_DtnlD.aKeyList[i]) == true)
                    {
                        selectKeyList.Add(_DtnlD.aKeyList[i]);
                    }
                }
            }
            else if (_DtnlD.nKeyType == (uint)GTS2D_adp.SelectType._NODE)
            {
                for (int i = 0; i < _DtnlD.aKeyList.Count; i++)
                {
                    if (_DB.meshAdapter.ExistNode(_DtnlD.aKeyList[i]) == true)
                    {
                        selectKeyList.Add(_DtnlD.aKeyList[i]);
                    }
                }
            }
            else if (_DtnlD.nKeyType == (uint)GTS2D_adp.SelectType._1D_ELEM)
            {
                for (int i = 0; i < _DtnlD.aKeyList.Count; i++)
                {
                    if (_DB.meshAdapter.ExistElem(_DtnlD.aKeyList[i]) == true)
                    {
                        selectKeyList.Add(_DtnlD.aKeyList[i]);
                    }
                }
            }
            btnSelectObject.SetSelectedKeyList(selectKeyList);

            _checkItemPage.SetData(_DtnlD.bChkDisp[0], _DtnlD.bChkDisp[1],
               _DtnlD.bChkStress[0], _DtnlD.bChkStress[1], _DtnlD.bChkForce);

            _checkLiningPage.SetRebarData(_DtnlD);

            // Runs last so that the visible check page matches the type that was just loaded.
            ChangeMemberType();
        }


        /// <summary>
        /// Sets the select button's SelectType by comparing the chosen combo text with the
        /// localized strings. A null or empty selection returns early, and text that matches none
        /// of the strings leaves SelectType as it was.
        /// </summary>
        private void ChangeSelectMode()
        {
            string temp = (string)cmbKeyType.SelectedItem;
            if (temp == null || temp == "")
            {
                return;
            }

            if (temp == TM._LS("IDS_SWX_COMM_LINE"))
            {
                btnSelectObject.SelectType = GTS2D_adp.SelectType._CURVE;
            }
            else if (temp == TM._LS("IDS_NODE"))
            {
                btnSelectObject.SelectType = GTS2D_adp.SelectType._NODE;
            }
            else if (temp == TM._LS("IDS_1DELEM"))
            {
                btnSelectObject.SelectType = GTS2D_adp.SelectType._1D_ELEM;
            }
        }

        /// <summary>
        /// Both pages fill the same panel and are stacked on top of each other. Which one is
        /// visible is decided only in ChangeMemberType.
        /// </summary>
        private void InitializePageComponent()
        {
            _checkItemPage = new DesignTunnelCheckItemPage();
            _checkLiningPage = new DesignTunnelCheckLiningPage();

            _checkItemPage.Dock = System.Windows.Forms.DockStyle.Fill;
            _checkLiningPage.Dock = System.Windows.Forms.DockStyle.Fill;

            this.panelTunnelCheckItem.Controls.Add(_checkItemPage);
            this.panelTunnelCheckItem.Controls.Add(_checkLiningPage);
        }


        /// <summary>
        /// Selects the row whose resolved key equals nKey and records it as current. A key of 0 is
        /// ignored. If no row matches, both the list selection and _nCurKey are left unchanged.
        /// </summary>
        public void SelectKey(uint nKey)
        {
            if (_DB.isConnectDB() == false)
            {
                return;
            }
            int i, n = lstTunnelMember.Items.Count;
            if (nKey > 0)
            {
                for (i = 0; i < n; i++)
                {
                    ListViewItem lvItem = lstTunnelMember.Items[i];
                    if (nKey == this.GetDtnlKey(ref lvItem))
                    {
                        this.lstTunnelMember.SelectedIndices.Clear();
                        this.lstTunnelMember.SelectedIndices.Add(i);
                        _nCurKey = nKey;
                        break;
                    }
                }
            }
        }

        #region private func

        /// <summary>
        /// The list does not allow multiple selection, so the last selected item is the only one.
        /// The method returns 0 when nothing is selected or the database is not connected.
        /// </summary>
        uint GetCurKey()
        {
            if (_DB.isConnectDB() == false)
            {
                return 0;
            }
            int i = lstTunnelMember.SelectedItems.Count - 1;
            if (i < 0 || i >= lstTunnelMember.SelectedItems.Count)
            {
                return 0;
            }

            ListViewItem lvItem = lstTunnelMember.SelectedItems[i];
            return this.GetDtnlKey(ref lvItem);
        }

        /// <summary>
        /// A row is identified by its sub-item 1 (group name) and sub-item 2 (member name). The
        /// group key is looked up first, then the member key within that group.
        /// </summary>
        uint GetDtnlKey(ref ListViewItem lvItem)
        {
            if (_DB.isConnectDB() == false)
            {
                return 0;
            }
            uint DgrpK = _DB.dgnAdapter.GetDgrpKey(lvItem.SubItems[1].Text);
            return _DB.dgnAdapter.GetDtnlKey(lvItem.SubItems[2].Text, DgrpK);
        }

        uint GetCurDesignGroupKey()
        {
            if (_DB.isConnectDB() == false)
            {
                return 0;
            }
            return _DB.dgnAdapter.GetDgrpKey(cmbDesignGroup.Text);
        }

        /// <summary>
        /// Maps a six-entry index to a type value, for example 4 to Lining. Any index outside 0 to
        /// 5 falls back to Ground.
        /// </summary>
        uint GetTypeID(int nTypeCmdIndex)
        {
            switch (nTypeCmdIndex)
            {
                case 0: return (uint)DesignTunnelType.eDesignTunnelType_Ground;
                case 1: return (uint)DesignTunnelType.eDesignTunnelType_Shotcrete;
                case 2: return (uint)DesignTunnelType.eDesignTunnelType_Invader;
                case 3: return (uint)DesignTunnelType.eDesignTunnelType_CBuffer;
                case 4: return (uint)DesignTunnelType.eDesignTunnelType_Lining;
                case 5: return (uint)DesignTunnelType.eDesignTunnelType_RockBolt;
            }
            return (uint)DesignTunnelType.eDesignTunnelType_Ground;
        }

        /// <summary>
        /// Gives the display label for a stored type. Unknown values get the Ground label, the same
        /// fallback used by GetTypeID.
        /// </summary>
        string GetTypeName(uint nTypeID)
        {
            switch ((DesignTunnelType)nTypeID)
            {
                case DesignTunnelType.eDesignTunnelType_Ground: return TM._LS("IDS_SWX_COMM_GROUND");
                case DesignTunnelType.eDesignTunnelType_Shotcrete: return TM._LS("IDS_DGN_TUNNEL_SHOTCRETE");
                case DesignTunnelType.eDesignTunnelType_Invader: return TM._LS("IDS_DGN_TUNNEL_INVERTER");
                case DesignTunnelType.eDesignTunnelType_CBuffer: return TM._LS("IDS_DGN_TUNNEL_PILLAR");
                case DesignTunnelType.eDesignTunnelType_Lining: return TM._LS("IDS_DGN_TUNNEL_LINING");
                case DesignTunnelType.eDesignTunnelType_RockBolt: return TM._LS("IDS_DGN_TUNNEL_ROCKBOLT");
            }
            return TM._LS("IDS_SWX_COMM_GROUND");
        }

        /// <summary>
        /// Inverse of GetKeyTypeID, but the defaults differ: an unknown key type maps to index 0
        /// (curve), while an unknown index in GetKeyTypeID maps to node. A stored node type goes to
        /// index 1 and comes back as node.
        /// </summary>
        int GetKeyTypeCmbIndex(uint nKeyTypeID)
        {
            switch ((GTS2D_adp.SelectType)(int)nKeyTypeID)
            {
                case GTS2D_adp.SelectType._CURVE: return 0;
                case GTS2D_adp.SelectType._NODE: return 1;
                case GTS2D_adp.SelectType._1D_ELEM: return 2;
            }
            return 0;
        }

        uint GetKeyTypeID(int nKeyTypeCmdIndex)
        {
            switch (nKeyTypeCmdIndex)
            {
                case 0: return (uint)GTS2D_adp.SelectType._CURVE;
                case 1: return (uint)GTS2D_adp.SelectType._NODE;
                case 2: return (uint)GTS2D_adp.SelectType._1D_ELEM;
            }
            return (uint)GTS2D_adp.SelectType._NODE;
        }

        /// <summary>
        /// Rebuilds the list group by group. Groups or members that cannot be read are skipped, and
        /// the ID column counts only the rows actually added. Afterwards the row matching _nCurKey
        /// is selected again; if there is none, the previous position is reused, clamped to the new
        /// size.
        /// </summary>
        void Update_TunnelMemberList()
        {
            if (_DB.isConnectDB() == false)
            {
                return;
            }
            // The previous selection is captured before Items.Clear, because clearing the list
            // discards it.
            int iSel = -1;
            int nSize = lstTunnelMember.SelectedIndices.Count;
            if (nSize > 0 && nSize <= lstTunnelMember.Items.Count)
            {
                iSel = lstTunnelMember.SelectedIndices[nSize - 1];
            }
            lstTunnelMember.Items.Clear();
            uint[] DgrpKeyList;
            uint[] DtnlKeyList;
            // These two objects are reused and refilled by every GetDgrp and GetDtnl call in the
            // loops below.
            gdbAdapter.T_DGRP_CS Dgrp = new gdbAdapter.T_DGRP_CS();
            gdbAdapter.T_DTNL_CS Dtnld = new gdbAdapter.T_DTNL_CS();
            nSize = _DB.dgnAdapter.GetDgrpKeyList(out DgrpKeyList);
            int j = 1, i, n, k;
            for (i = 0; i < nSize; i++)
            {
                if (_DB.dgnAdapter.GetDgrp(DgrpKeyList[i], Dgrp) == false)
                {
                    continue;
                }
                n = _DB.dgnAdapter.GetDtnlKeyList(DgrpKeyList[i], out DtnlKeyList);
                for (k = 0; k < n; k++)
                {
                    if (_DB.dgnAdapter.GetDtnl(DtnlKeyList[k], Dtnld) == false)
                    {
                        continue;
                    }
                    ListViewItem lvItem = new ListViewItem();
                    lvItem.Text = j.ToString();
                    lvItem.SubItems.Add(Dgrp.strName);
                    lvItem.SubItems.Add(Dtnld.strName);
                    lvItem.SubItems.Add(GetTypeName(Dtnld.nType));
                    lstTunnelMember.Items.Add(lvItem);
                    j++;
                }
            }
            nSize = lstTunnelMember.Items.Count;
            if (_nCurKey > 0)
            {
                for (i = 0; i < nSize; i++)
                {
                    ListViewItem lvItem = lstTunnelMember.Items[i];
                    if (_nCurKey == this.GetDtnlKey(ref lvItem))
                    {
                        this.lstTunnelMember.SelectedIndices.Clear();
                        this.lstTunnelMember.SelectedIndices.Add(i);
                        return;
                    }
                }
            }
            // Example: row 5 was selected and _nCurKey matches nothing, but only 3 rows remain, so
            // row 2 is selected instead.
            if (iSel >= 0 && nSize > 0)
            {
                iSel = Math.Min(iSel, nSize - 1);
                this.lstTunnelMember.SelectedIndices.Clear();
                this.lstTunnelMember.SelectedIndices.Add(iSel);
            }
        }

        void Update_CmbDesignGroup(uint nOrgDgrpKey)
        {
            // Only group names are stored in the combo, so anything that needs a group key
            // recovers it with GetDgrpKey on the text.
            cmbDesignGroup.Items.Clear();
            uint[] DgrpKeyList;
            int nSize = _DB.dgnAdapter.GetDgrpKeyList(out DgrpKeyList);
            int i;
            gdbAdapter.T_DGRP_CS Dgrp = new gdbAdapter.T_DGRP_CS();
            for (i = 0; i < nSize; i++)
            {
                if (_DB.dgnAdapter.GetDgrp(DgrpKeyList[i], Dgrp))
                {
                    cmbDesignGroup.Items.Add(Dgrp.strName);
                }
            }
            // FindStringExact returns the first item whose text equals the group name. If the stored
            // group exists but no item is found, nothing is selected and the first-item default is
            // not applied.
            if (nOrgDgrpKey > 0 && _DB.dgnAdapter.GetDgrp(nOrgDgrpKey, Dgrp))
            {
                int j = cmbDesignGroup.FindStringExact(Dgrp.strName);
                if (j >= 0)
                {
                    cmbDesignGroup.SelectedIndex = j;
                }
                return;
            }
            // Reached when the key is 0 or the group no longer exists. In that case the first
            // group is selected if there is one.
            if (nSize > 0)
            {
                cmbDesignGroup.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// A Lining type shows the lining rebar page. Every other type shows the check-item page
        /// and passes it the type.
        /// </summary>
        void ChangeMemberType()
        {
            uint nTypeID = cmbDesignType.GetCurSelKey();
            if (nTypeID == (uint)DesignTunnelType.eDesignTunnelType_Lining)
            {
                _checkItemPage.Hide();
                _checkLiningPage.Show();
            }
            else
            {
                _checkItemPage.Show();
                _checkLiningPage.Hide();
                _checkItemPage.SetType(nTypeID);
            }
        }

        /// <summary>
        /// Empties both the scene selection and the button's key list, so the next member starts
        /// with no objects selected.
        /// </summary>
        void ClearItemSelectObject()
        {
            _DB.SelectControl.DeselectAll();
            List<uint> selectKeyList = new List<uint>();
            btnSelectObject.SetSelectedKeyList(selectKeyList);
        }
        #endregion

        #region event

        /// <summary>
        /// The current group key is read before the dialog opens, so the combo can reselect that
        /// same group afterwards, even if it was renamed. Both the combo and the list are then
        /// reloaded.
        /// </summary>
        private void btnDesignGroup_Click(object sender, EventArgs e)
        {
            uint DgrpKey = this.GetCurDesignGroupKey();
            DesignGroupForm dlg = new DesignGroupForm();
            dlg.SetInitPos(MLib.MFormBaseInitPos.RightMiddle, 0, 0);
            dlg.ShowDialog(this);
            this.Update_CmbDesignGroup(DgrpKey);
            this.Update_TunnelMemberList();
        }

        /// <summary>
        /// Moves the current member within its group. On success the list refresh finds the member
        /// again by _nCurKey, so the selection follows it to its new row.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            if (_DB.isConnectDB() == false)
            {
                return;
            }
            if (_DB.dgnAdapter.MoveUpDtnl_Group(_nCurKey) == false)
            {
                return;
            }
            this.Update_TunnelMemberList();
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            if (_DB.isConnectDB() == false)
            {
                return;
            }
            if (_DB.dgnAdapter.MoveDownDtnl_Group(_nCurKey) == false)
            {
                return;
            }
            this.Update_TunnelMemberList();
        }

        /// <summary>
        /// Sends the edited record as a new member. _nCurKey is not changed, so after the refresh
        /// the previously current member stays selected while the object selection is cleared.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (_DB.isConnectDB() == false)
            {
                return;
            }
            if (Dlg2Data() == false)
            {
                return;
            }
            if (_DB.dgnAdapter.AddDtnl(_DtnlD) == false)
            {
                return;
            }
            this.Update_TunnelMemberList();
            ClearItemSelectObject();
        }

        /// <summary>
        /// Overwrites the member held in _nCurKey with the current control values.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            if (_DB.isConnectDB() == false)
            {
                return;
            }
            if (Dlg2Data() == false)
            {
                return;
            }
            if (_DB.dgnAdapter.ModifyDtnl(_nCurKey, _DtnlD) == false)
            {
                return;
            }
            this.Update_TunnelMemberList();
        }

        /// <summary>
        /// Removes the member held in _nCurKey. The refresh then falls back to the previous row
        /// position, clamped to the shorter list.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (_DB.isConnectDB() == false)
            {
                return;
            }
            if (_DB.dgnAdapter.DelDtnl(_nCurKey) == false)
            {
                return;
            }
            this.Update_TunnelMemberList();
        }

        /// <summary>
        /// Loads a record only when the resolved key actually changes, so clicking the same member
        /// again keeps any unsaved edits. If GetDtnl reports failure, for example after the
        /// selection is cleared and the key becomes 0, the controls keep their current values.
        /// </summary>
        private void lstTunnelMember_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_IsInit)
            {
                return;
            }
            if (_DB.isConnectDB() == false)
            {
                return;
            }
            uint nK = _nCurKey;
            _nCurKey = GetCurKey();
            if (_nCurKey != nK)
            {
                if (_DB.dgnAdapter.GetDtnl(_nCurKey, _DtnlD))
                {
                    this.Data2Dlg();
                }
            }
        }

        /// <summary>
        /// Swaps the visible check page when the user picks a different member type.
        /// </summary>
        private void cmbDesignType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_IsInit)
            {
                return;
            }
            ChangeMemberType();
        }
        /// <summary>
        /// Keeps the select button's object type in step with the chosen key type.
        /// </summary>
        private void cmbKeyType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_IsInit)
            {
                return;
            }
            ChangeSelectMode();
        }
        #endregion
    }
}
