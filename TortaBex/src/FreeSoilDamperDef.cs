/*
 * Edits a set of damper records, each holding a name, a list of selected node keys, two stiffness
 * values (Kx, Kz) and two damping constants (Cx, Cz), kept in a dictionary keyed by uint. A caller
 * fills the dictionary with SetDamperData before the form is shown. On Load, InitCtrls sets units
 * and clears the input fields, and the list view is built from the dictionary. Add, Modify and
 * Delete change the dictionary and then rebuild the list. Close sets DialogResult to OK, and the
 * caller reads the records back with GetDamperData.
 */
using gdbAdapter;
using GTS2D_adp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TortaBex
{
    public partial class FreeSoilDamperDef : SFormBase
    {
        /// <summary>
        /// Only the sorted order of the keys matters. The list view and GetDamperData both walk the
        /// keys in ascending order, so gaps left by Delete do no harm.
        /// </summary>
        private Dictionary<uint, T_DAMP_D_CS> _dicDamperD = new Dictionary<uint, T_DAMP_D_CS>();

        public FreeSoilDamperDef()
        {
            InitializeComponent();
            // Handlers are attached only after InitializeComponent, because the buttons and list
            // view must already exist.
            InitHandler();
            ApplyLanguage();

            lvIDName.MultiSelect = true;
            lvIDName.FullRowSelect = true;
        }

        #region Handler Member Function
        /// <summary>
        /// Detaches the same handlers that InitHandler attached.
        /// </summary>
        ~FreeSoilDamperDef()
        {
            FreeHandler();
        }

        protected override void ApplyLanguage()
        {
            Text = TM._LS("자유지반댐퍼 정의", "IDS_DYNA_FREE_SOIL_DAMPER_DEF");
            colHeadName.Text = TM._LS("이름", "IDS_NAME");
            lblName.Text = TM._LS("이름", "IDS_NAME");
            SelBtnNode.Text = TM._LS("절점 선택", "IDS_SELECT_NODE");
            grpKXZ.Text = TM._LS("강성", "IDS_SWX_COMM_STIFFNESS");
            grpCXZ.Text = TM._LS("감쇠상수", "IDS_CMD_SPRO_DAMPING_CONSTANT");

            btnAdd.Text = TM._LS("추가", "IDS_ADD");
            btnModify.Text = TM._LS("수정", "IDS_MODIFY");
            btnDelete.Text = TM._LS("삭제", "IDS_DEL");
            btnClose.Text = TM._LS("닫기", "IDS_CLOSE");
        }

        /// <summary>
        /// Each text box and its unit label get the same unit type: _SPRING for the K fields and
        /// _FSEC_L for the C fields. The dialog is then cleared.
        /// </summary>
        public override void InitCtrls()
        {
            this.untTxtKx.SetUnitType(D_UNITSYS._SPRING);
            this.untLblKx.SetUnitType(D_UNITSYS._SPRING);
            this.untTxtKz.SetUnitType(D_UNITSYS._SPRING);
            this.untLblKz.SetUnitType(D_UNITSYS._SPRING);

            this.untTxtCx.SetUnitType(D_UNITSYS._FSEC_L);
            this.untLblCx.SetUnitType(D_UNITSYS._FSEC_L);
            this.untTxtCz.SetUnitType(D_UNITSYS._FSEC_L);
            this.untLblCz.SetUnitType(D_UNITSYS._FSEC_L);

            InitDlg();
        }

        private void InitHandler()
        {
            this.Load += OnLoadForm;
            btnAdd.Click += btnAdd_Click;
            btnModify.Click += btnModify_Click;
            btnDelete.Click += btnDelete_Click;
            btnClose.Click += btnClose_Click;
            lvIDName.SelectedIndexChanged += lvIDName_SelectedIndexChanged;
        }

        private void FreeHandler()
        {
            this.Load -= OnLoadForm;
            btnAdd.Click -= btnAdd_Click;
            btnModify.Click -= btnModify_Click;
            btnDelete.Click -= btnDelete_Click;
            btnClose.Click -= btnClose_Click;
            lvIDName.SelectedIndexChanged -= lvIDName_SelectedIndexChanged;
        }
        #endregion

        #region Get/Set DamperData
        /// <summary>
        /// Clears the caller's list and refills it in ascending key order, so the nth entry matches
        /// the nth row of the list view.
        /// </summary>
        public void GetDamperData(ref List<T_DAMP_D_CS> aDampD)
        {
            aDampD.Clear();

            var keyVal = _dicDamperD.Keys.ToList();
            keyVal.Sort();

            foreach (uint key in keyVal)
            {
                aDampD.Add(_dicDamperD[key]);
            }
        }

        /// <summary>
        /// Replaces all records and assigns keys 0, 1, 2 and so on in list order. For example,
        /// three entries get keys 0, 1 and 2, and the next Add then uses key 3.
        /// </summary>
        public void SetDamperData(List<T_DAMP_D_CS> aDampD)
        {
            _dicDamperD.Clear();

            uint key = 0;
            foreach (var damperData in aDampD)
            {
                _dicDamperD[key++] = damperData;
            }
        }
        #endregion

        #region Data2Dlg and Dlg2Data
        public void InitDlg()
        {
            this.txtName.Text = "";
            this.SelBtnNode.DeselectSelectedKeys();
            this.untTxtKx.SetValue(0);
            this.untTxtKz.SetValue(0);
            this.untTxtCx.SetValue(0);
            this.untTxtCz.SetValue(0);
        }

        public void Data2Dlg(T_DAMP_D_CS CurData)
        {
            this.txtName.Text = CurData.strName;
            this.SelBtnNode.SetSelectedKeyList(CurData.aNodeK);
            this.untTxtKx.SetValue(CurData.dKx);
            this.untTxtKz.SetValue(CurData.dKz);
            this.untTxtCx.SetValue(CurData.dCx);
            this.untTxtCz.SetValue(CurData.dCz);
        }

        public void Dlg2Data(ref T_DAMP_D_CS CurData)
        {
            CurData.strName = this.txtName.Text;
            CurData.aNodeK = this.SelBtnNode.GetSelectedKeyList();
            CurData.dKx = this.untTxtKx.GetValue();
            CurData.dKz = this.untTxtKz.GetValue();
            CurData.dCx = this.untTxtCx.GetValue();
            CurData.dCz = this.untTxtCz.GetValue();
        }
        #endregion

        #region UI Event Handler
        /// <summary>
        /// The ID column shows the 1-based row position, not the key, and the key is stored in Tag.
        /// For example, keys {0, 2, 5} left after a delete show as IDs 1, 2 and 3.
        /// </summary>
        private void UdapteListViewDamperD()
        {
            lvIDName.BeginUpdate();
            lvIDName.Items.Clear();

            var keySel = _dicDamperD.Keys.ToList();
            keySel.Sort();

            int cnt = 1;
            ListViewItem curItem;
            foreach (uint key in keySel)
            {
                curItem = new ListViewItem();
                curItem.Text = cnt.ToString();
                cnt += 1;
                curItem.SubItems.Add(_dicDamperD[key].strName);
                curItem.Tag = key;
                lvIDName.Items.Add(curItem);
            }

            lvIDName.EndUpdate();
        }

        void OnLoadForm(object sender, EventArgs e)
        {
            this.InitCtrls();
            UdapteListViewDamperD();
        }

        void lvIDName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // If the selection becomes empty, the fields keep their current values.
            if (lvIDName.SelectedItems.Count < 1)
                return;

			// Multi-select is on, so only the first selected row is loaded into the fields.
			uint key = (uint)lvIDName.SelectedItems[0].Tag;
            Data2Dlg(_dicDamperD[key]);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The new key is the largest key plus one, or 1 when the dictionary is empty. For
            // example, keys {0, 1, 2} give 3. The fields are stored as entered, with no check for
            // an empty name.
            uint newKey = 1;
            if (_dicDamperD.Keys.Count > 0)
                newKey += _dicDamperD.Keys.Max();

            T_DAMP_D_CS newDamperD = new T_DAMP_D_CS();
            Dlg2Data(ref newDamperD);

            _dicDamperD[newKey] = newDamperD;
            UdapteListViewDamperD();
            InitDlg();
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
			if ( lvIDName.SelectedItems.Count < 1 )
			{
				MessageBox.Show( TM._LS("선택된 ID가 없습니다.", "IDS_ERR_SELECT_ID"), DBAdapter.GetProductName() );
				return;
			}

			uint key = 0;
			// If the Tag cannot be parsed as a uint, the method returns without changes and
			// without a message.
			if ( !uint.TryParse( lvIDName.SelectedItems[0].Tag.ToString(), out key ) )
				return;

			// The first selected record is replaced entirely by a new record built from the
			// fields.
			T_DAMP_D_CS newDamperD = new T_DAMP_D_CS();
            Dlg2Data(ref newDamperD);

            _dicDamperD[key] = newDamperD;
            UdapteListViewDamperD();
            InitDlg();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
			if ( lvIDName.SelectedItems.Count < 1 )
			{
				MessageBox.Show( TM._LS("선택된 ID가 없습니다.", "IDS_ERR_SELECT_ID"), DBAdapter.GetProductName() );
				return;
			}

			// Every selected row is removed. The list view is not touched until the loop ends, so
			// SelectedItems stays stable while it is walked.
			foreach ( ListViewItem curItem in lvIDName.SelectedItems)
			{
				uint key = 0;
				// A Tag that cannot be parsed ends the whole delete, which skips the list rebuild
				// for records already removed.
				if ( !uint.TryParse( curItem.Tag.ToString(), out key ) )
					return;

				_dicDamperD.Remove( key );
			}
			
            UdapteListViewDamperD();
            InitDlg();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Returns OK whether or not anything changed.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion
    }
}
