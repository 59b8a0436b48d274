/*
 * Supplies a grid combo-box cell whose choices are the one-dimensional element kinds, stored as
 * uint codes 22 through 30 and shown with fixed English labels. The static constructor fills
 * dicSproTypeToString once, before any static member is used. Is1DType, SproTypeToString and the
 * combo's data table all read that one map, so a code added there shows up in the list and in
 * lookups together. Initialize turns the wrapped style into an exclusive drop-down with a visible
 * button, bound to the table's value and display columns.
 */
using System.Collections.Generic;
using System.Data;
using Syncfusion.Windows.Forms.Grid;

namespace GarbeRex
{
	public class CTCtrlFElem1DType : CellTypeCtrl
	{
		#region Field
		public static readonly uint V_FBEAM = 22u;
		public static readonly uint V_FLSPRING = 23u;
		public static readonly uint V_FNSPRING = 24u;
		public static readonly uint V_FJOINT = 25u;
		public static readonly uint V_FDAMP = 26u;
		public static readonly uint V_FGPILE = 27u;
		public static readonly uint V_FMPC = 28u;
		public static readonly uint V_FVBND = 29u;
        public static readonly uint V_FSRT = 30u;

		public static readonly string D_FBEAM = "Beam";
        public static readonly string D_FLSPRING = "Lspring";
        public static readonly string D_FNSPRING = "Nspring";
        public static readonly string D_FJOINT = "Joint";
        public static readonly string D_FDAMP = "Damp";
        public static readonly string D_FGPILE = "Gpile";
        public static readonly string D_FMPC = "MPC";
        public static readonly string D_FVBND = "VBound";
        public static readonly string D_FSRT = "FStruct";

        // for view list
        public static readonly Dictionary<uint, string> dicSproTypeToString = new Dictionary<uint, string>();
		#endregion

		#region Constructor
		static CTCtrlFElem1DType()
		{
            dicSproTypeToString.Add(V_FBEAM, D_FBEAM);
			dicSproTypeToString.Add(V_FLSPRING, D_FLSPRING);
			dicSproTypeToString.Add(V_FNSPRING, D_FNSPRING);
			dicSproTypeToString.Add(V_FJOINT, D_FJOINT);
			dicSproTypeToString.Add(V_FDAMP, D_FDAMP);
			dicSproTypeToString.Add(V_FGPILE, D_FGPILE);
			dicSproTypeToString.Add(V_FMPC, D_FMPC);
			dicSproTypeToString.Add(V_FVBND, D_FVBND);
            dicSproTypeToString.Add(V_FSRT, D_FSRT);
		}
		#endregion

		#region Method
        public static bool Is1DType(uint sproType)
        {
            // Joint and MPC codes are rejected even though they are in the map, so 25 gives false
            // while 22 or 30 give true. A code that is not in the map also gives false.
            if (sproType != V_FJOINT && sproType != V_FMPC && sproType != 31u)
            {
                return dicSproTypeToString.ContainsKey(sproType);
            }
            return false;
        }

        public static string SproTypeToString(uint sproType)
        {
            // This is an indexer lookup, so a code outside the map throws KeyNotFoundException
            // rather than returning an empty string.
            return dicSproTypeToString[sproType];
        }

		public static CTCtrlFElem1DType CreateInstance(GridStyleInfo style)
		{
			return new CTCtrlFElem1DType(style);
		}

		public CTCtrlFElem1DType(GridStyleInfo style)
			: base(style)
		{ }

		public override void Initialize()
		{
			_style.CellType = GridCellTypeName.ComboBox;
			_style.ExclusiveChoiceList = true;
			_style.ShowButtons = GridShowButtons.Show;
			_style.ValueMember = DataTableHelper.ValueMember;
			_style.DisplayMember = DataTableHelper.DisplayMember;
			_style.DataSource = GetDataTable();
		}

		private DataTable GetDataTable()
		{
			DataTable dtResult = GetEmptyDataTable(typeof(uint), typeof(string));

			// Rows follow the dictionary's enumeration order. Dictionary does not promise
			// insertion order, so the drop-down order is not guaranteed by this code.
			foreach (uint uiType in dicSproTypeToString.Keys)
			{
				dtResult.Rows.Add(uiType, dicSproTypeToString[uiType]);
			}

			return dtResult;
		}
		#endregion
	}
}
