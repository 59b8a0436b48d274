/*
 * Offers a combo-box grid cell listing every GMAT record of the open database, with its key as
 * value and its name as text. It binds an empty table first, then hands over to the base class;
 * the GMAT command codes replace the SPRO ones the element attribute cells use.
 */
using System.Data;
using Syncfusion.Windows.Forms.Grid;
using gdbAdapter;

namespace GarbeRex
{
	public class CTCtrlLElem2DAttribute : CellTypeDBConnectCtrl
	{
		new public static CTCtrlLElem2DAttribute CreateInstance(GridStyleInfo style)
		{
			return new CTCtrlLElem2DAttribute(style);
		}

		public CTCtrlLElem2DAttribute(GridStyleInfo style)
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
			_D_CMD_ADD = D_CMD.GMAT_ADD;
			_D_CMD_MFD = D_CMD.GMAT_MFD;
			_D_CMD_MFS = D_CMD.GMAT_MFS;
			_D_CMD_DEL = D_CMD.GMAT_DEL;
		}

		/// <summary>
		/// Returns all GMAT keys unfiltered; the second list is read but not returned.
		/// </summary>
		protected override uint[] GetKeyList()
		{
			GTS2D_adp.DBAdapter DBAdp = GTS2D_adp.DBAdapter.GetDocPoint();
			if(!DBAdp.isConnectDB())
				return null;

			uint[] GmatKList, GmatLabelKList;
			DBAdp.attrAdapter.GetGmatKeyList(out GmatKList, out GmatLabelKList);
			int VListKCount = GmatKList.Length;
			int LabelListKCount = GmatLabelKList.Length;
			return GmatKList;
		}

		/// <summary>
		/// A key whose base record cannot be read gives null instead of a row.
		/// </summary>
		protected override DataRow GetDataRow(uint key)
		{
			// Dependency
			GTS2D_adp.DBAdapter DBAdp = GTS2D_adp.DBAdapter.GetDocPoint();
			if(!DBAdp.isConnectDB())
				return null;


			T_GMAT_BASE_CS cs_gmatBase = new T_GMAT_BASE_CS();
			if(!DBAdp.attrAdapter.GetGmatBase(key, cs_gmatBase))
				return null;


			DataRow dr = _dt.NewRow();
			dr[DataTableHelper.ValueMember] = key;
			dr[DataTableHelper.DisplayMember] = cs_gmatBase.strName;
			return dr;
		}
	}
}
