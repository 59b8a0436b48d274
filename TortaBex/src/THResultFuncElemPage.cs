/*
 * Lets the user pick which element time-history result to show: force or stress, a node position,
 * a component and an axis-combination option. The ElemType and ThlcAnalType setters and both radio
 * buttons all call CtrlManager. It rebuilds the node and component lists for element type codes 1
 * to 4. When analysis type 1 rules out one result type, it also switches to the other. Data2Dlg
 * loads a T_THRD_CS record into the controls and Dlg2Data writes them back. Labels are
 * re-translated through the TM language observer while the control has a window handle.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using gdbAdapter;
using MLib;
using GTS2D_adp;

namespace TortaBex
{
	public partial class THResultFuncElemPage : 
		UserControl, ObserverLanguage
    {
		/// <summary>
		/// Element type code, 1 by default. CtrlManager only handles 1 to 4 and leaves the controls
		/// unchanged for any other value.
		/// </summary>
		private uint _elemType = 1;
		/// <summary>
		/// When this is 1, CtrlManager disables stress for type 2 and force for types 3 and 4. When
		/// it is 0, both result types stay available.
		/// </summary>
		private int _thlcAnalType;
		/// <summary>
		/// Record shown by the page. Data2Dlg replaces it, Dlg2Data fills it from the controls, and
		/// CtrlManager writes nResultType when it forces a switch.
		/// </summary>
		private gdbAdapter.T_THRD_CS _data;
		private object[] _itemLineNode = new object[] { TM._LS("IDS_DYNA_THRESULT_ELEM_NODE1"), TM._LS("IDS_DYNA_THRESULT_ELEM_NODE2") };
		private object[] _itemLowerNode = new object[] {
			TM._LS("IDS_DYNA_THRESULT_ELEM_NODE1"), TM._LS("IDS_DYNA_THRESULT_ELEM_NODE2"),
			TM._LS("IDS_DYNA_THRESULT_ELEM_NODE3"), TM._LS("IDS_DYNA_THRESULT_ELEM_NODE4") };
		private object[] _itemHigherNode = new object[] {
			TM._LS("IDS_DYNA_THRESULT_ELEM_NODE1"), TM._LS("IDS_DYNA_THRESULT_ELEM_NODE2"),
			TM._LS("IDS_DYNA_THRESULT_ELEM_NODE3"), TM._LS("IDS_DYNA_THRESULT_ELEM_NODE4"),
			TM._LS("IDS_DYNA_THRESULT_ELEM_NODE5"), TM._LS("IDS_DYNA_THRESULT_ELEM_NODE6"),
			TM._LS("IDS_DYNA_THRESULT_ELEM_NODE7"), TM._LS("IDS_DYNA_THRESULT_ELEM_NODE8") };
		/// <summary>
		/// Loaded into cmbCompo by CtrlManager. Data2Dlg and Dlg2Data use cmbCompo's selected index
		/// as nComponent, so the order of each array is the stored component value.
		/// </summary>
		private object[] _itemBeamFCompo = new object[] {
			TM._LS("IDS_FORCE_AXIS"), TM._LS("IDS_FORCE_SHEAR"), TM._LS("IDS_MOMENT") };
		private object[] _itemBeamSCompo = new object[] {
			TM._LS("IDS_STRESS_AXIS"), TM._LS("IDS_STRESS_SHEAR"),
			TM._LS("IDS_STRESS_BENDING1"), TM._LS("IDS_STRESS_BENDING2") };
		private object[] _itemPlaneFCompo = new object[] { "Fx", "Fy", "Fz" };
		private object[] _itemPlaneSCompo = new object[] { "Sig-xx", "Sig-yy", "Sig-zz", "Sig-xy" };

        #region Constructor and Destructor
		public THResultFuncElemPage()
		{
			InitializeComponent();
			// Runs after InitializeComponent because it writes the text of controls that method
			// creates.
			ApplyLanguage();
        }
		public THResultFuncElemPage(gdbAdapter.T_THRD_CS data)
		{
			_data = data;
			InitializeComponent();
			ApplyLanguage();
        }
		#endregion

		#region Interface Function
		private void ApplyLanguage()
		{
			grpResult.Text = TM._LS("IDS_DYNA_RESULT");
			rdoStress.Text = TM._LS("IDS_DYNA_THRESULT_ELEM_STRESS");
			rdoForce.Text = TM._LS("IDS_FORCE");
			grpData.Text = TM._LS("IDS_DATA");
			chkCombined.Text = TM._LS("IDS_DYNA_THRESULT_ELEM_COMBINED_AXIS");
			lblCompo.Text = TM._LS("IDS_COMPONENT");
			lblNode.Text = TM._LS("IDS_NODE");
		}
		#endregion

		#region Base Override Function
		protected override void OnHandleCreated(EventArgs e)
		{
			// Registration is paired with LangDetach in OnHandleDestroyed, so updates only arrive
			// while the handle exists.
			TM.INSTANCE.LangAttach(this);
			base.OnHandleCreated(e);
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			TM.INSTANCE.LangDetach(this);
			base.OnHandleDestroyed(e);
		}
		#endregion

		#region Event Handler
		private void OnLoadForm(object sender, EventArgs e)
		{
		}
		private void OnClickedRdoResultType(object sender, EventArgs e)
		{
			CtrlManager();
		}
		private void OnSelchangedCmbCompo(object sender, EventArgs e)
		{
			// For type 2, axis combination is allowed only with stress and component index 2 or
			// higher; in the stress list, index 2 is the first bending entry.
			if(ElemType == 2)
			{
				chkCombined.Enabled = rdoStress.Checked && cmbCompo.SelectedIndex > 1;
			}
		}
		#endregion

        public uint ElemType
        {
			get { return _elemType; }
            // Every assignment rebuilds the lists and resets node and component selection to their
            // first entries, even if the value is unchanged.
            set
            {
				_elemType = value;
				CtrlManager();
            }
        }
		public int ThlcAnalType
		{
			set
			{
				_thlcAnalType = value;
				CtrlManager();
			}
		}

		#region Private Function
		private void CtrlManager()
        {
			switch (ElemType)
			{
				case 1:
					{
						cmbNode.ResetItem();
						cmbNode.AddItem(0, TM._LS("IDS_DYNA_THRESULT_ELEM_NODE1"));
						cmbNode.AddItem(1, TM._LS("IDS_DYNA_THRESULT_ELEM_NODE2"));
						cmbNode.SetCurrentSelByKey(0);

						lblCompo.Hide();
						cmbCompo.Hide();
						chkCombined.Hide();
                    }
					break;
				case 2:
					{
						// Type 2 allows stress only when the analysis type is 0. If analysis type
						// 1 arrives while stress is checked, force is selected and saved to _data
						// so the record agrees with the controls.
						rdoStress.Enabled = _thlcAnalType == 0;
						if (_thlcAnalType == 1 && rdoStress.Checked)
						{
							rdoForce.Enabled = true;
							rdoForce.Checked = true;
							rdoStress.Checked = false;
							_data.nResultType = (int)eStrain.eForce;
						}

						cmbNode.ResetItem();
						cmbNode.AddItem(0, TM._LS("IDS_DYNA_THRESULT_ELEM_NODE1"));
						cmbNode.AddItem(1, TM._LS("IDS_DYNA_THRESULT_ELEM_NODE2"));
						cmbNode.SetCurrentSelByKey(0);

						cmbCompo.Items.Clear();
						if (rdoForce.Checked)
						{
							cmbCompo.Items.AddRange(_itemBeamFCompo);
						}
						else
						{
							cmbCompo.Items.AddRange(_itemBeamSCompo);
						}
						cmbCompo.SelectedIndex = 0;

						lblCompo.Show();
						cmbCompo.Show();
						chkCombined.Show();

						chkCombined.Enabled = rdoStress.Checked && cmbCompo.SelectedIndex > 1;
                    }
					break;
				case 3:
					{
						// Types 3 and 4 are the mirror of type 2: analysis type 1 forbids force,
						// so stress is forced and saved to _data.
						rdoForce.Enabled = _thlcAnalType == 0;
						if (_thlcAnalType == 1 && rdoForce.Checked)
						{
							rdoForce.Checked = false;
							rdoStress.Enabled = true;
							rdoStress.Checked = true;
							_data.nResultType = (int)eStrain.eStress;
						}

						cmbNode.ResetItem();
						cmbCompo.Items.Clear();

						if (rdoForce.Checked)
						{
							cmbNode.AddItem(0, TM._LS("IDS_DYNA_THRESULT_ELEM_NODE1"));
							cmbNode.AddItem(1, TM._LS("IDS_DYNA_THRESULT_ELEM_NODE2"));
							cmbNode.AddItem(2, TM._LS("IDS_DYNA_THRESULT_ELEM_NODE3"));
							cmbNode.AddItem(3, TM._LS("IDS_DYNA_THRESULT_ELEM_NODE4"));
							cmbCompo.Items.AddRange(_itemPlaneFCompo);
						}
						else
						{
							// For stress, key 0 is the centre position and element nodes move up
							// one key. For example, node 3 has key 3 for stress but key 2 for
							// force.
							cmbNode.AddItem(0, TM._LS("IDS_SWX_PROP_VECTOR_POSITION_CENTER"));
							cmbNode.AddItem(1, TM._LS("IDS_DYNA_THRESULT_ELEM_NODE1"));
							cmbNode.AddItem(2, TM._LS("IDS_DYNA_THRESULT_ELEM_NODE2"));
							cmbNode.AddItem(3, TM._LS("IDS_DYNA_THRESULT_ELEM_NODE3"));
							cmbNode.AddItem(4, TM._LS("IDS_DYNA_THRESULT_ELEM_NODE4"));
							cmbCompo.Items.AddRange(_itemPlaneSCompo);
						}

						cmbNode.SetCurrentSelByKey(0);
						cmbCompo.SelectedIndex = 0;

						lblCompo.Show();
						cmbCompo.Show();
						// Hidden for types 3 and 4, but Dlg2Data still stores its checked state in
						// nOption.
						chkCombined.Hide();
                        break;
                    }
				case 4:
                    {
						rdoForce.Enabled = _thlcAnalType == 0;
						if(_thlcAnalType == 1 && rdoForce.Checked)
                        {
							rdoForce.Checked = false;
							rdoStress.Enabled = true;
							rdoStress.Checked = true;
							_data.nResultType = (int)eStrain.eStress;
                        }

						cmbNode.ResetItem();
						cmbCompo.Items.Clear();

						if(rdoForce.Checked)
						{
							cmbNode.AddItem(0, TM._LS("IDS_DYNA_THRESULT_ELEM_NODE1"));
							cmbNode.AddItem(1, TM._LS("IDS_DYNA_THRESULT_ELEM_NODE2"));
							cmbNode.AddItem(2, TM._LS("IDS_DYNA_THRESULT_ELEM_NODE3"));
							cmbNode.AddItem(3, TM._LS("IDS_DYNA_THRESULT_ELEM_NODE4"));
							cmbNode.AddItem(4, TM._LS("IDS_DYNA_THRESULT_ELEM_NODE5"));
							cmbNode.AddItem(5, TM._LS("IDS_DYNA_THRESULT_ELEM_NODE6"));
							cmbNode.AddItem(6, TM._LS("IDS_DYNA_THRESULT_ELEM_NODE7"));
							cmbNode.AddItem(7, TM._LS("IDS_DYNA_THRESULT_ELEM_NODE8"));
							cmbCompo.Items.AddRange(_itemPlaneFCompo);
						}
						else
						{
							cmbNode.AddItem(0, TM._LS("IDS_SWX_PROP_VECTOR_POSITION_CENTER"));
							cmbNode.AddItem(1, TM._LS("IDS_DYNA_THRESULT_ELEM_NODE1"));
							cmbNode.AddItem(2, TM._LS("IDS_DYNA_THRESULT_ELEM_NODE2"));
							cmbNode.AddItem(3, TM._LS("IDS_DYNA_THRESULT_ELEM_NODE3"));
							cmbNode.AddItem(4, TM._LS("IDS_DYNA_THRESULT_ELEM_NODE4"));
							cmbNode.AddItem(5, TM._LS("IDS_DYNA_THRESULT_ELEM_NODE5"));
							cmbNode.AddItem(6, TM._LS("IDS_DYNA_THRESULT_ELEM_NODE6"));
							cmbNode.AddItem(7, TM._LS("IDS_DYNA_THRESULT_ELEM_NODE7"));
							cmbNode.AddItem(8, TM._LS("IDS_DYNA_THRESULT_ELEM_NODE8"));
							cmbCompo.Items.AddRange(_itemPlaneSCompo);
						}

						cmbNode.SetCurrentSelByKey(0);
						cmbCompo.SelectedIndex = 0;

						lblCompo.Show();
						cmbCompo.Show();
						chkCombined.Hide();
                    }
					break;
			}
        }
		#endregion

		#region Data Interface
		public void Data2Dlg(T_THRD_CS data)
		{
			_data = data;

			// For codes outside 1 to 4 the record is replaced but no control changes.
			if (ElemType < 1 || ElemType > 4)
			{
				return;
			}
			
			// Radio buttons are set before CtrlManager so the lists are built for the stored
			// result type. If nResultType matches neither value, both are unchecked and
			// CtrlManager takes the stress branches.
			rdoForce.Checked = (_data.nResultType == (int)eStrain.eForce);
			rdoStress.Checked = (_data.nResultType == (int)eStrain.eStress);

			CtrlManager();

			// Runs after CtrlManager, which reset the selection to key 0. For types 3 and 4 the
			// stress and force lists number keys differently, so nPosition is read against the
			// list now loaded.
			cmbNode.SetCurrentSelByKey((uint)_data.nPosition);
			// Type 1 has no component list.
			if (ElemType > 1)
			{
				cmbCompo.SelectedIndex = _data.nComponent;
			}
			chkCombined.Checked = (_data.nOption == (int)eCommonUsing.eIused);
		}

		public bool Dlg2Data(ref T_THRD_CS data)
		{
			// Any state other than force checked is stored as stress.
			_data.nResultType = rdoForce.Checked ? (int)eStrain.eForce : (int)eStrain.eStress;
			_data.nPosition = (int)cmbNode.GetCurSelKey();
			
			if (ElemType > 1)
			{
				_data.nComponent = cmbCompo.SelectedIndex;
			}
			else
			{
				// Type 1 shows no components, so component 0 is stored.
				_data.nComponent = 0;
			}
			_data.nOption = (chkCombined.Checked ? (int)eCommonUsing.eIused : (int)eCommonUsing.eNoused);

			// Copies the edited record to the caller and always reports success.
			data = _data;
			return true;
		}
		#endregion

		#region Lang
		void ObserverLanguage.LangUpdate()
		{
			// Called through the TM observer when the language changes; it re-translates fixed
			// labels only, not list entries.
			ApplyLanguage();
		}
		#endregion

	}
}
