/*
 * Provides a drop-down cell for choosing an element type. Initialize binds a table whose integer
 * values are the element-type constants of T_ELEM_CS and whose texts are the D_ labels. The cell
 * therefore stores the same code that element records use and shows a readable name. All V_ and D_
 * pairs are public statics, set once when the type is first initialized.
 */
using System.Data;
using gdbAdapter;
using GTS2D_adp;
using GTS2D_db;
using GarbeRex;
using Syncfusion.Windows.Forms.Grid;

namespace GarbeRex
{
	public class CTCtrlElemType : CellTypeCtrl
	{
		public static CTCtrlElemType CreateInstance(GridStyleInfo style)
		{
			return new CTCtrlElemType(style);
		}

		public CTCtrlElemType(GridStyleInfo style)
			: base(style)
		{
		}

		public override void Initialize()
		{
			// ExclusiveChoiceList, set on the next line, limits the cell to the rows of the bound
			// table.
			_style.CellType = GridCellTypeName.ComboBox;
			_style.ExclusiveChoiceList = true;
			_style.ValueMember = DataTableHelper.ValueMember;
			_style.DisplayMember = DataTableHelper.DisplayMember;
			// Each call builds a new table, so every cell style owns its own rows.
			_style.DataSource = GetDataTable();
		}

		private DataTable GetDataTable()
		{
			// Rows appear in the drop-down in the order they are added: the 0D type, then nine 1D
			// types, then three 2D types.
			DataTable dt = GetEmptyDataTable(typeof(int), typeof(string));

			dt.Rows.Add(new object[] { V_0D, D_0D });
			dt.Rows.Add(new object[] { V_1D_ANCHOR, D_1D_ANCHOR });
			dt.Rows.Add(new object[] { V_1D_BEAM, D_1D_BEAM });
			dt.Rows.Add(new object[] { V_1D_ELINK, D_1D_ELINK });
			dt.Rows.Add(new object[] { V_1D_EM_TRUSS, D_1D_EM_TRUSS });
			dt.Rows.Add(new object[] { V_1D_NAIL, D_1D_NAIL });
			dt.Rows.Add(new object[] { V_1D_RLINK, D_1D_RLINK });
			dt.Rows.Add(new object[] { V_1D_ROCKBOLT, D_1D_ROCKBOLT });
			dt.Rows.Add(new object[] { V_1D_TRUSS, D_1D_TRUSS });
			dt.Rows.Add(new object[] { V_1D_UNDEF, D_1D_UNDEF });

			// Only these 13 types are listed. A cell value equal to one of the FLIP or LIQC
			// constants below has no row in this table whose label could be shown.
			dt.Rows.Add(new object[] { V_2D, D_2D });
			dt.Rows.Add(new object[] { V_2D_INTERFACE, D_2D_INTERFACE });
			dt.Rows.Add(new object[] { V_2D_INTERFACE_P, D_2D_INTERFACE_P });

			return dt;
		}

		/// <summary>
		/// The values are copied from T_ELEM_CS so that a chosen value can be compared directly
		/// with an element record's type code. The copy is made once, at type initialization.
		/// </summary>
		public static readonly int V_0D = T_ELEM_CS._D_ELEM_TYPE_0D;
		public static readonly int V_1D_ANCHOR = T_ELEM_CS._D_ELEM_TYPE_1D_ANCHOR;
		public static readonly int V_1D_BEAM = T_ELEM_CS._D_ELEM_TYPE_1D_BEAM;
		public static readonly int V_1D_ELINK = T_ELEM_CS._D_ELEM_TYPE_1D_ELINK;
		public static readonly int V_1D_EM_TRUSS = T_ELEM_CS._D_ELEM_TYPE_1D_EM_TRUSS;
		public static readonly int V_1D_NAIL = T_ELEM_CS._D_ELEM_TYPE_1D_NAIL;
		public static readonly int V_1D_RLINK = T_ELEM_CS._D_ELEM_TYPE_1D_RLINK;
		public static readonly int V_1D_ROCKBOLT = T_ELEM_CS._D_ELEM_TYPE_1D_ROCKBOLT;
		public static readonly int V_1D_TRUSS = T_ELEM_CS._D_ELEM_TYPE_1D_TRUSS;
		public static readonly int V_1D_UNDEF = T_ELEM_CS._D_ELEM_TYPE_1D_UNDEF;
		public static readonly int V_2D = T_ELEM_CS._D_ELEM_TYPE_2D;
		public static readonly int V_2D_INTERFACE = T_ELEM_CS._D_ELEM_TYPE_2D_INTERFACE;
		public static readonly int V_2D_INTERFACE_P = T_ELEM_CS._D_ELEM_TYPE_2D_INTERFACE_P;
		/// <summary>
		/// The ten FLIP and four LIQC constants each pair with the D_ label of the same suffix, but
		/// GetDataTable adds none of them as rows.
		/// </summary>
		public static readonly int V_1D_FLIP_BEAM = T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_BEAM;
		public static readonly int V_1D_FLIP_LSPRING = T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_LSPRING;
		public static readonly int V_1D_FLIP_NSPRING = T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_NSPRING;
		public static readonly int V_1D_FLIP_JOINT = T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_JOINT;
		public static readonly int V_1D_FLIP_DAMP = T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_DAMP;
		public static readonly int V_1D_FLIP_GPILE = T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_GPILE;
		public static readonly int V_1D_FLIP_MPC = T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_MPC;
		public static readonly int V_1D_FLIP_VBOUND = T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_VBOUND;
		public static readonly int V_1D_FLIP_FSTRUCT = T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_FSTRUCT;
		public static readonly int V_0D_FLIP_NODALMASS = T_ELEM_CS._D_ELEM_TYPE_0D_FLIP_NODALMASS;
		public static readonly int V_1D_LIQC_BEAM = T_ELEM_CS._D_ELEM_TYPE_1D_LIQC_BEAM;
		public static readonly int V_1D_LIQC_JOINT = T_ELEM_CS._D_ELEM_TYPE_1D_LIQC_JOINT;
		public static readonly int V_1D_LIQC_MPC = T_ELEM_CS._D_ELEM_TYPE_1D_LIQC_MPC;
		public static readonly int V_1D_LIQC_JOINT_NSPR = T_ELEM_CS._D_ELEM_TYPE_1D_LIQC_JOINT_NSPR;

		/// <summary>
		/// Fixed English labels for the 13 listed types; the 0D type is shown as "Spring".
		/// </summary>
		public static readonly string D_0D = "Spring";
		public static readonly string D_1D_ANCHOR = "Anchor";
		public static readonly string D_1D_BEAM = "Beam";
		public static readonly string D_1D_ELINK = "Elastic Link";
		public static readonly string D_1D_EM_TRUSS = "Embedded Truss";
		public static readonly string D_1D_NAIL = "Nail";
		public static readonly string D_1D_RLINK = "Rigid Link";
		public static readonly string D_1D_ROCKBOLT = "Rock Bolt";
		public static readonly string D_1D_TRUSS = "Truss";
		public static readonly string D_1D_UNDEF = "UnDefined";
		public static readonly string D_2D = "2D Element";
		public static readonly string D_2D_INTERFACE = "Interface";
		public static readonly string D_2D_INTERFACE_P = "Pile";
		/// <summary>
		/// These labels are computed through TM calls when the type is initialized, unlike the
		/// fixed strings above.
		/// </summary>
		public static readonly string D_1D_FLIP_BEAM = TM._LS("IDS_SWX_FLIP_SPRO_BEAM");
		public static readonly string D_1D_FLIP_LSPRING = TM._LS("IDS_SWX_FLIP_SPRO_LSPRING");
		public static readonly string D_1D_FLIP_NSPRING = TM._LS("IDS_SWX_FLIP_SPRO_NSPRING");
		public static readonly string D_1D_FLIP_JOINT = TM._LS("IDS_FLIP_SPRO_JOINT");
		public static readonly string D_1D_FLIP_DAMP = TM._LS("IDS_DAMPER_ELEM");
		public static readonly string D_1D_FLIP_GPILE = TM._LS("IDS_SWX_FLIP_SPRO_GPILE");
		/// <summary>
		/// Built with TM._STR instead of TM._LS, unlike the labels around it.
		/// </summary>
		public static readonly string D_1D_FLIP_MPC = TM._STR("MPC");
		public static readonly string D_1D_FLIP_VBOUND = TM._LS("IDS_SWX_FLIP_SPRO_VBOUND");
		public static readonly string D_1D_FLIP_FSTRUCT = TM._LS("IDS_SWX_FLIP_SPRO_FSTRUCT");
		public static readonly string D_0D_FLIP_NODALMASS = TM._LS("IDS_SWX_FLIP_SPRO_NODALMASS");
		/// <summary>
		/// Uses the same key as D_1D_FLIP_BEAM, so both yield the same text.
		/// </summary>
		public static readonly string D_1D_LIQC_BEAM = TM._LS("IDS_SWX_FLIP_SPRO_BEAM");
		public static readonly string D_1D_LIQC_JOINT = TM._LS("IDS_SWX_FLIP_SPRO_JOINT");
		public static readonly string D_1D_LIQC_MPC = TM._LS("IDS_SWX_FLIP_SPRO_MPC");
		public static readonly string D_1D_LIQC_JOINT_NSPR = TM._LS("IDS_SWX_LIQCA_SPRO_JNSPRING");
	}
}
