/*
 * Drives a drop-down cell whose choices are the records listed by db.dynaAdapter.GetThlcKeyList,
 * shown by name and stored by UInt32 key. Initialize binds an empty key/name table and then calls
 * the base class. GetKeyList and GetDataRow provide the keys and the rows, and InitializeD_CMD
 * sets the four command codes for this kind of record.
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
	public class CTCtrlThlc : CellTypeDBConnectCtrl
	{
		public static CTCtrlThlc CreateInstance(GridStyleInfo style)
		{
			return new CTCtrlThlc(style);
		}

		public CTCtrlThlc(GridStyleInfo style) : base(style)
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

			// Comes after _dt is assigned, since GetDataRow calls _dt.NewRow().
			base.Initialize();
		}

		protected override void InitializeD_CMD()
		{
			_D_CMD_ADD = D_CMD.THLC_ADD;
			_D_CMD_MFD = D_CMD.THLC_MFD;
			_D_CMD_MFS = D_CMD.THLC_MFS;
			_D_CMD_DEL = D_CMD.THLC_DEL;
		}

		protected override UInt32[] GetKeyList()
		{
			DBAdapter db = DBAdapter.GetDocPoint();
			if (!db.isConnectDB())
			{
				// Gives null, not an empty array, when no database is connected.
				return null;
			}

			UInt32[] ul32Keys;
			db.dynaAdapter.GetThlcKeyList(out ul32Keys);

			return ul32Keys;
		}

		protected override DataRow GetDataRow(UInt32 key)
		{
			DBAdapter db = DBAdapter.GetDocPoint();
			if (!db.isConnectDB())
			{
				return null;
			}

			T_THLC_CS thlc_cs = new T_THLC_CS();
			// A failed lookup returns null and builds no row.
			if (!db.dynaAdapter.GetThlc(key, thlc_cs))
			{
				return null;
			}

			// The row has _dt's columns but is not added to the table here.
			DataRow row = _dt.NewRow();
			row[DataTableHelper.ValueMember] = key;
			row[DataTableHelper.DisplayMember] = thlc_cs.strName;

			return row;
		}
	}
}
