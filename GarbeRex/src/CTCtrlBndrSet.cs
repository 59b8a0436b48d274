/*
 * Drives a drop-down grid cell whose choices are the records listed by
 * db.bndrAdapter.GetBsetKeyList, shown by name and stored by key. Initialize binds an empty
 * UInt32/String table and then calls the base class. GetKeyList supplies the keys, and GetDataRow
 * turns one key into a row of that table. InitializeD_CMD fills in the four command codes for this
 * kind of record.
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
	public class CTCtrlBndrSet : CellTypeDBConnectCtrl
	{
		public static CTCtrlBndrSet CreateInstance(GridStyleInfo style)
		{
			return new CTCtrlBndrSet(style);
		}

		public CTCtrlBndrSet(GridStyleInfo style) : base(style)
		{
		}

		public override int Width
		{
			get
			{
				return 120;
			}
		}

		public override void Initialize()
		{
			_style.CellType = GridCellTypeName.ComboBox;
			// Keeps the cell's value to entries of the list, so free text cannot be typed in.
			_style.ExclusiveChoiceList = true;
			_style.ValueMember = DataTableHelper.ValueMember;
			_style.DisplayMember = DataTableHelper.DisplayMember;
			_dt = GetEmptyDataTable(typeof(UInt32), typeof(String));
			_style.DataSource = _dt;

			// Runs last so that _dt already exists for GetDataRow, which builds its rows with
			// _dt.NewRow().
			base.Initialize();
		}

		protected override void InitializeD_CMD()
		{
			_D_CMD_ADD = D_CMD.BSET_ADD;
			_D_CMD_MFD = D_CMD.BSET_MFD;
			_D_CMD_MFS = D_CMD.BSET_MFS;
			_D_CMD_DEL = D_CMD.BSET_DEL;
		}

		protected override UInt32[] GetKeyList()
		{
			DBAdapter db = DBAdapter.GetDocPoint();
			// With no connected database the result is null, not an empty array.
			if (!db.isConnectDB())
			{
				return null;
			}

			UInt32[] ul32Keys;
			db.bndrAdapter.GetBsetKeyList(out ul32Keys);

			return ul32Keys;
		}

		protected override DataRow GetDataRow(UInt32 key)
		{
			DBAdapter db = DBAdapter.GetDocPoint();
			if (!db.isConnectDB())
			{
				return null;
			}

			T_BSET_CS bset_cs = new T_BSET_CS();
			if (!db.bndrAdapter.GetBset(key, bset_cs))
			{
				return null;
			}

			// NewRow only makes a row with _dt's columns; the row is not added to the table here.
			DataRow row = _dt.NewRow();
			row[DataTableHelper.ValueMember] = key;
			row[DataTableHelper.DisplayMember] = bset_cs.strName;

			return row;
		}
	}
}
