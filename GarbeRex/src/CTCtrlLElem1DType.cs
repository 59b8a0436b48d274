/*
 * Holds the fixed table of 1D element type codes and names and shows them as a read-only choice
 * list in a grid cell. The same dictionary drives the type test, the name lookup and the combo-box
 * rows.
 */
using System.Collections.Generic;
using System.Data;

using Syncfusion.Windows.Forms.Grid;


namespace GarbeRex
{
	public class CTCtrlLElem1DType : CellTypeCtrl
	{
		public static readonly uint V_LBEAM = 32;
		public static readonly uint V_LJOINT = 33;
		public static readonly uint V_LJNSPR = 41;
		public static readonly uint V_LMPC = 34;


		public static readonly string D_LBEAM = "Beam";
		public static readonly string D_LJOINT = "Joint";
		public static readonly string D_LMPC = "MPC";
		public static readonly string D_LJNSPR = "Joint-NSpring";

		public static readonly Dictionary<uint, string> dicSproTypeToString = new Dictionary<uint, string>
		{
			{V_LBEAM, D_LBEAM},
			{V_LJOINT, D_LJOINT},
			{V_LMPC, D_LMPC},
			{V_LJNSPR, D_LJNSPR},
		};

		/// <summary>
		/// Joint, MPC and joint-spring codes are rejected first, so of the four dictionary entries
		/// only V_LBEAM (32) returns true; 33 or an unknown 99 gives false.
		/// </summary>
		public static bool Is1DType(uint sproType)
		{
			if(V_LJOINT == sproType || V_LMPC == sproType || V_LJNSPR == sproType)
				return false;

			if(dicSproTypeToString.ContainsKey(sproType))
				return true;

			return false;
		}

		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for a code with no entry.
		/// </summary>
		public static string SproTypeToString(uint sproType)
		{
			return dicSproTypeToString[sproType];
		}


		new public static CTCtrlLElem1DType CreateInstance(GridStyleInfo style)
		{
			return new CTCtrlLElem1DType(style);
		}

		public CTCtrlLElem1DType(GridStyleInfo style)
			: base(style)
		{
		}

		public override void Initialize()
		{
			_style.CellType = GridCellTypeName.ComboBox;

			_style.ExclusiveChoiceList = true;
			// Buttons are hidden, unlike the other combo cells, so the list only shows the current
			// type name.
			_style.ShowButtons = GridShowButtons.Hide;
			_style.ValueMember = DataTableHelper.ValueMember;
			_style.DisplayMember = DataTableHelper.DisplayMember;

			_style.DataSource = GetDataTable();
		}

		/// <summary>
		/// One row per dictionary entry, in the dictionary's enumeration order.
		/// </summary>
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
