/*
 * Supplies a combo-box cell holding the single MPC element kind, coded 28 like the MPC entry in
 * the 1D type list. The static constructor fills a one-entry map of its own, which
 * SproTypeToString and the drop-down table both read.
 */
using System.Collections.Generic;
using System.Data;
using Syncfusion.Windows.Forms.Grid;

namespace GarbeRex
{
	public class CTCtrlFElemMPCType : CellTypeCtrl
	{
		#region Field
		public static readonly uint V_MPC = 28u;

		public static readonly string D_MPC = "MPC";

		public static readonly Dictionary<uint, string> dicSproTypeToString = new Dictionary<uint, string>();
		#endregion

		#region Constructor
		static CTCtrlFElemMPCType()
		{
			dicSproTypeToString.Add(V_MPC, D_MPC);
		}
		#endregion

		#region Method
		public static bool IsMPCType(uint sproType)
		{
			// Compares directly with the code, so the result does not depend on the map's
			// contents.
			if (sproType == V_MPC)
			{
				return true;
			}

			return false;
		}

		public static string SproTypeToString(uint sproType)
		{
			// Any code except 28 throws KeyNotFoundException.
			return dicSproTypeToString[sproType];
		}

		public static CTCtrlFElemMPCType CreateInstance(GridStyleInfo style)
		{
			return new CTCtrlFElemMPCType(style);
		}

		public CTCtrlFElemMPCType(GridStyleInfo style)
			: base(style)
		{ }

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
			DataTable dtResult = GetEmptyDataTable(typeof(uint), typeof(string));

			foreach (uint uiType in dicSproTypeToString.Keys)
			{
				dtResult.Rows.Add(uiType, dicSproTypeToString[uiType]);
			}

			return dtResult;
		}
		#endregion
	}
}
