/*
 * Offers a combo-box grid cell of SPRO records whose element type is MPC, key as value and name as
 * text. Filtering happens twice: GetKeyList keeps only MPC keys by loading each record, and
 * GetDataRow refuses any key whose record is missing or not MPC, returning null also when no
 * database is connected.
 */
using System.Collections.Generic;
using System.Data;
using Syncfusion.Windows.Forms.Grid;
using gdbAdapter;

namespace GarbeRex
{
	public class CTCtrlLElemMPCAttribute : CellTypeDBConnectCtrl
	{
		new public static CTCtrlLElemMPCAttribute CreateInstance(GridStyleInfo style)
		{
			return new CTCtrlLElemMPCAttribute(style);
		}

		public CTCtrlLElemMPCAttribute(GridStyleInfo style)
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
		/// Returns an empty array, not null, when the database is connected but holds no MPC
		/// records.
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

			// Only MPC element
			List<uint> Sprofiltered = new List<uint>();
			// One record read per key, so the cost grows with the total number of SPRO records,
			// not the MPC ones.
			for(int i = 0; i < SproKeyList.Length; ++i)
			{
				T_SPRO_D_CS cs_sproD = new T_SPRO_D_CS();
				DBAdp.attrAdapter.GetSpro(SproKeyList[i], cs_sproD);
				if(CTCtrlLElemMPCType.IsMPCType(cs_sproD.nElemType))
				{
					Sprofiltered.Add(SproKeyList[i]);
				}
			}

			return Sprofiltered.ToArray();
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

			// Checked again so a key given directly, not from GetKeyList, cannot add a non-MPC
			// row.
			if(!CTCtrlLElemMPCType.IsMPCType(cs_sproD.nElemType))
				return null;

			DataRow dr = _dt.NewRow();
			dr[DataTableHelper.ValueMember] = key;
			dr[DataTableHelper.DisplayMember] = cs_sproD.strName;
			return dr;
		}
	}
}
