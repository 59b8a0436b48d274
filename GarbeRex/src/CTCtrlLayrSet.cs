/*
 * Drives a drop-down cell whose choices are the records listed by db.geomAdapter.GetLayrKeyList,
 * shown by name and stored by UInt32 key. Initialize binds an empty key/name table and then defers
 * to the base class. GetKeyList and GetDataRow supply the keys and the rows, and InitializeD_CMD
 * gives the four command codes for this kind of record.
 */
using System;
using System.Data;

using gdbAdapter;

using GTS2D_adp;
using GTS2D_db;
using GarbeRex;

using Syncfusion.Windows.Forms.Grid;

namespace GarbeRex
{
	public class CTCtrlLayrSet : CellTypeDBConnectCtrl
	{
		public static CTCtrlLayrSet CreateInstance(GridStyleInfo style)
		{
			return new CTCtrlLayrSet(style);
		}

		public CTCtrlLayrSet(GridStyleInfo style) : base(style)
		{
		}

		public override void Initialize()
		{
			_style.CellType = GridCellTypeName.ComboBox;
			_style.ExclusiveChoiceList = true;
			_style.ValueMember = DataTableHelper.ValueMember;
			_style.DisplayMember = DataTableHelper.DisplayMember;
			_dt = GetEmptyDataTable(typeof(UInt32), typeof(String));
			_style.DataSource = _dt;

			// Called after _dt is set, because GetDataRow creates its rows from _dt.
			base.Initialize();
		}

		protected override void InitializeD_CMD()
		{
			_D_CMD_ADD = D_CMD.LAYR_ADD;
			_D_CMD_MFD = D_CMD.LAYR_MFD;
			_D_CMD_MFS = D_CMD.LAYR_MFS;
			_D_CMD_DEL = D_CMD.LAYR_DEL;
		}

		protected override UInt32[] GetKeyList()
		{
			DBAdapter db = DBAdapter.GetDocPoint();
			if (!db.isConnectDB())
			{
				// Returns null, not an empty array, when no database is connected.
				return null;
			}

			UInt32[] ul32Keys;
			db.geomAdapter.GetLayrKeyList(out ul32Keys);

			return ul32Keys;
		}

		protected override DataRow GetDataRow(UInt32 key)
		{
			DBAdapter db = DBAdapter.GetDocPoint();
			if (!db.isConnectDB())
			{
				return null;
			}

			T_LAYR_CS layr_cs= new T_LAYR_CS();
			// A key with no record gives null instead of a row.
			if (!db.geomAdapter.GetLayr(key, layr_cs))
			{
				return null;
			}

			// The new row has _dt's columns but is not yet added to the table.
			DataRow row = _dt.NewRow();
			row[DataTableHelper.ValueMember] = key;
			row[DataTableHelper.DisplayMember] = layr_cs.strName;

			return row;
		}
	}
}
