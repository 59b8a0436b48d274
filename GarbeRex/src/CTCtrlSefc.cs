/*
 * Drives a drop-down cell listing the records of db.bndrAdapter.GetSefcKeyList, headed by a key 0
 * entry labelled "None". Initialize binds an empty UInt32/String table and then calls the base
 * class. GetKeyList supplies the keys, GetDataRow builds one row per key, and InitializeD_CMD
 * supplies the four command codes for this kind of record.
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
	public class CTCtrlSefc : CellTypeDBConnectCtrl
	{
		public static CTCtrlSefc CreateInstance(GridStyleInfo style)
		{
			return new CTCtrlSefc(style);
		}

		public CTCtrlSefc(GridStyleInfo style) : base(style)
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

			// Runs after _dt exists, because GetDataRow creates its rows from it.
			base.Initialize();
		}

		protected override void InitializeD_CMD()
		{
			_D_CMD_ADD = D_CMD.SEFC_ADD;
			_D_CMD_MFD = D_CMD.SEFC_MFD;
			_D_CMD_MFS = D_CMD.SEFC_MFS;
			_D_CMD_DEL = D_CMD.SEFC_DEL;
		}

		protected override UInt32[] GetKeyList()
		{
			DBAdapter db = DBAdapter.GetDocPoint();
			if (!db.isConnectDB())
			{
				return null;
			}

			UInt32[] ul32Keys;
			db.bndrAdapter.GetSefcKeyList(out ul32Keys);

			// Makes room for one extra slot. For stored keys {3} the result is {0, 3}; an empty
			// store gives {0}, so None is always offered while a database is connected.
			UInt32[] ul32AllKeys = new UInt32[ul32Keys.Length + 1];
			ul32AllKeys[0] = 0;
			Array.Copy(ul32Keys, 0, ul32AllKeys, 1, ul32Keys.Length);

			return ul32AllKeys;
		}

		protected override DataRow GetDataRow(UInt32 key)
		{
			DBAdapter db = DBAdapter.GetDocPoint();
			if (!db.isConnectDB())
			{
				return null;
			}

			DataRow row;
			// Key 0 skips the database lookup and always becomes the None row.
			if (key == 0)
			{
				row = _dt.NewRow();
				row[DataTableHelper.ValueMember] = key;
				row[DataTableHelper.DisplayMember] = "None";
			}
			else
			{
				T_SEFC_CS sefc_cs = new T_SEFC_CS();
				// A key with no record returns null instead of a row with an empty name.
				if (!db.bndrAdapter.GetSefc(key, sefc_cs))
				{
					return null;
				}

				row = _dt.NewRow();
				row[DataTableHelper.ValueMember] = key;
				row[DataTableHelper.DisplayMember] = sefc_cs.strName;
			}

			return row;
		}
	}
}
