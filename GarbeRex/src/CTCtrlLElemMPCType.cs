/*
 * Defines the single MPC element type code (34) with its name, tests codes against it and shows it
 * as a one-entry choice list in a grid cell.
 */
using System.Collections.Generic;
using System.Data;

using Syncfusion.Windows.Forms.Grid;


namespace GarbeRex
{
	public class CTCtrlLElemMPCType : CellTypeCtrl
	{
		public static readonly uint V_MPC = 34;

		public static readonly string D_MPC = "MPC";

		public static readonly Dictionary<uint, string> dicSproTypeToString = new Dictionary<uint, string>
		{
			{V_MPC, D_MPC},
		};

		/// <summary>
		/// Only 34 returns true; this matches V_LMPC in the 1D type table.
		/// </summary>
		public static bool IsMPCType(uint sproType)
		{
			if(V_MPC == sproType)
				return true;

			return false;
		}

		/// <summary>
		/// Any code other than 34 throws KeyNotFoundException from the dictionary indexer.
		/// </summary>
		public static string SproTypeToString(uint sproType)
		{
			return dicSproTypeToString[sproType];
		}


		new public static CTCtrlLElemMPCType CreateInstance(GridStyleInfo style)
		{
			return new CTCtrlLElemMPCType(style);
		}

		public CTCtrlLElemMPCType(GridStyleInfo style)
			: base(style)
		{
		}

		public override void Initialize()
		{
			_style.CellType = GridCellTypeName.ComboBox;

			_style.ExclusiveChoiceList = true;
			_style.ValueMember = DataTableHelper.ValueMember;
			_style.DisplayMember = DataTableHelper.DisplayMember;

			_style.DataSource = GetDataTable();
		}

		private DataTable GetDataTable()
		{
			DataTable dt = GetEmptyDataTable(typeof(uint), typeof(string));
			foreach(uint sproType in dicSproTypeToString.Keys)
			{
				dt.Rows.Add(sproType, dicSproTypeToString[sproType]);
			}
			return dt;
		}
	}
}
