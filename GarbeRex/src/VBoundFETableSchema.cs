/*
 * Describes the single inner tab of VBoundTableSchema, named "FE". It has nine columns: key,
 * boundary set, element, element edge, two type selectors, density, and P and S wave velocities.
 * Key is the primary key. Unlike the top-level schemas, one instance is built for each parent. It
 * has an empty CommandName and links back through Parent.
 */
using gdbAdapter;

namespace GarbeRex
{
	public class VBoundFETableSchema : PreTableSchema
	{
		public const string NAME = "FE";

		public static readonly string STR_KEY = "Key";
		public static readonly string STR_BOUNDARY_SET = GTS2D_adp.TM._LS("IDS_BOUNDARY_SET");
		/// <summary>
		/// These column names are fixed English text and are not passed through _LS, unlike
		/// STR_BOUNDARY_SET.
		/// </summary>
		public static readonly string STR_ELEM = "2D Element";
		public static readonly string STR_SIDE = "Edge of element";
		public static readonly string STR_BTYPE = "Boundary Surface";
		public static readonly string STR_ITYPE = "Viscosity Boundary";
		public static readonly string STR_DENSITY = "Density";
		public static readonly string STR_VELP = "Velocity of P Wave";
		public static readonly string STR_VELS = "Velocity of S Wave";

		public VBoundFETableSchema( PreTableSchema parent )
		{
			Name = NAME;
			CommandName = string.Empty;
			DisplayName = GTS2D_adp.TM._LS("IDS_CMD_FE");

			// This lets the tab refer back to the VBoundTableSchema that created it.
			Parent = parent;

			// The boundary set and the two type columns attach combo controls through factories.
			// Density uses mass-density units and both velocities use velocity units. All numeric
			// defaults are zero of the column's type.
			Columns = new PreColumnSchema[]
			{
				new PreColumnSchema( STR_KEY, typeof(uint), false, true, false, null ),
				new PreColumnSchema( STR_BOUNDARY_SET, typeof(uint), false, false, false, (uint) 0, new DelCreateCTCtrl( CTCtrlBndrSet.CreateInstance)  ),
				new PreColumnSchema( STR_ELEM, typeof(uint), false, false, false, (uint) 0 ),
				new PreColumnSchema( STR_SIDE, typeof(uint), false, false, false, (uint) 0 ),
				new PreColumnSchema( STR_BTYPE, typeof(uint), false, false, false, (uint) 0 , new DelCreateCTCtrl( CTCtrlVbudBType.CreateInstance) ),
				new PreColumnSchema( STR_ITYPE, typeof(uint), false, false, false, (uint) 0 , new DelCreateCTCtrl( CTCtrlVbudInputType.CreateInstance) ),
				new PreColumnSchema( STR_DENSITY, typeof(double), false, false, false, 0.0, gdbAdapter.D_UNITSYS._MASSDENSITY ),
				new PreColumnSchema( STR_VELP, typeof(double), false, false, false, 0.0, gdbAdapter.D_UNITSYS._VELOCITY ),
				new PreColumnSchema( STR_VELS, typeof(double), false, false, false, 0.0, gdbAdapter.D_UNITSYS._VELOCITY ),
			};

			PrimaryKeyColumn = Columns[ 0 ];
		}
	}
}
