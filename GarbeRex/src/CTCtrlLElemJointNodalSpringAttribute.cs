/*
 * Offers a combo-box grid cell of SPRO records for joint nodal-spring elements, key as value and
 * name as text. Key listing returns every SPRO key; GetDataRow alone applies
 * CTCtrlLElemJointNodalSpringType.IsType, so other records never turn into rows.
 */
using System.Data;
using Syncfusion.Windows.Forms.Grid;
using gdbAdapter;

namespace GarbeRex
{
	public class CTCtrlLElemJointNodalSpringAttribute : CellTypeDBConnectCtrl
	{
		new public static CTCtrlLElemJointNodalSpringAttribute CreateInstance(GridStyleInfo style)
		{
			return new CTCtrlLElemJointNodalSpringAttribute(style);
		}

		public CTCtrlLElemJointNodalSpringAttribute(GridStyleInfo style)
			: base(style)
		{
		}

		public override void Initialize()
		{
			_style.CellType = GridCellTypeName.ComboBox;

			_style.ExclusiveChoiceList = true;
			_style.ValueMember = DataTableHelper.ValueMember;
			_style.DisplayMember = DataTableHelper.DisplayMember;

			_dt = GetEmptyDataTable(typeof(uint), typeof(string));
			_style.DataSource = _dt;
			base.Initialize();
		}

		protected override void InitializeD_CMD()
		{
			_D_CMD_ADD = D_CMD.SPRO_ADD;
			_D_CMD_MFD = D_CMD.SPRO_MFD;
			_D_CMD_MFS = D_CMD.SPRO_MFS;
			_D_CMD_DEL = D_CMD.SPRO_DEL;
		}

		/// <summary>
		/// Returns all SPRO keys; the element-type test is left to GetDataRow.
		/// </summary>
		protected override uint[] GetKeyList()
		{
			GTS2D_adp.DBAdapter DBAdp = GTS2D_adp.DBAdapter.GetDocPoint();
			if(!DBAdp.isConnectDB())
				return null;

			uint[] SproKeyList, UNUSED;
			DBAdp.attrAdapter.GetSproKeyList(out SproKeyList, out UNUSED);
			int VListKCount = SproKeyList.Length;
			int LabelListKCount = UNUSED.Length;
			return SproKeyList;
		}

		protected override DataRow GetDataRow(uint key)
		{
			// Dependency
			GTS2D_adp.DBAdapter DBAdp = GTS2D_adp.DBAdapter.GetDocPoint();
			if(!DBAdp.isConnectDB())
				return null;

			T_SPRO_D_CS cs_sproD = new T_SPRO_D_CS();
			if(!DBAdp.attrAdapter.GetSpro(key, cs_sproD))
				return null;

			// Records of any other element type give null, as do missing records and a closed
			// database.
			if(!CTCtrlLElemJointNodalSpringType.IsType(cs_sproD.nElemType))
				return null;

			DataRow dr = _dt.NewRow();
			dr[DataTableHelper.ValueMember] = key;
			dr[DataTableHelper.DisplayMember] = cs_sproD.strName;
			return dr;
		}
	}
}
