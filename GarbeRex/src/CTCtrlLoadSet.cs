/*
 * Drives a drop-down cell listing the records from db.loadAdapter.GetLsetKeyList by name, while
 * the cell stores their UInt32 key. Initialize binds an empty key/name table before handing over
 * to the base class. GetKeyList and GetDataRow provide the keys and the rows, and InitializeD_CMD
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
	public class CTCtrlLoadSet : CellTypeDBConnectCtrl
	{
		public static CTCtrlLoadSet CreateInstance(GridStyleInfo style)
		{
			return new CTCtrlLoadSet(style);
		}

		public CTCtrlLoadSet(GridStyleInfo style) : base(style)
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
			_D_CMD_ADD = D_CMD.LSET_ADD;
			_D_CMD_MFD = D_CMD.LSET_MFD;
			_D_CMD_MFS = D_CMD.LSET_MFS;
			_D_CMD_DEL = D_CMD.LSET_DEL;
		}

		protected override UInt32[] GetKeyList()
		{
			DBAdapter db = DBAdapter.GetDocPoint();
			if (!db.isConnectDB())
			{
				// No connected database gives null, not an empty array.
				return null;
			}

			UInt32[] ul32Keys;
			db.loadAdapter.GetLsetKeyList(out ul32Keys);

			return ul32Keys;
		}

		protected override DataRow GetDataRow(UInt32 key)
		{
			DBAdapter db = DBAdapter.GetDocPoint();
			if (!db.isConnectDB())
			{
				return null;
			}

			T_LSET_CS lset_cs = new T_LSET_CS();
			// If the lookup fails, null is returned and no row is built.
			if (!db.loadAdapter.GetLset(key, lset_cs))
			{
				return null;
			}

			// NewRow gives a row shaped like _dt that is not added to it here.
			DataRow row = _dt.NewRow();
			row[DataTableHelper.ValueMember] = key;
			row[DataTableHelper.DisplayMember] = lset_cs.strName;

			return row;
		}
	}
}
