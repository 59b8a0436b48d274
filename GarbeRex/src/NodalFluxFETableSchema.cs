/*
 * Defines the five columns of the nodal flux table's FE tab and names the tab FE under the parent
 * schema it is given. The static STR_ strings are the column names. NodalFluxTableFECtrl reads and
 * writes DataRow cells by these same strings, so each name and type here must agree with the casts
 * there: uint for key, boundary set, node and function, and double for value.
 */
#region Using Directives
using System.Windows.Forms;

using gdbAdapter;
using GTS2D_adp;


#endregion

namespace GarbeRex
{
    public class NodalFluxFETableSchema : PreTableSchema
    {
        public const string NAME = "FE";

        /// <summary>
        /// These static readonly names are computed once, when the type is initialised, and cannot
        /// be reassigned later.
        /// </summary>
        public static readonly string STR_KEY = "Key";
        public static readonly string STR_BOUNDARY_SET = TM._LS("IDS_BOUNDARY_SET");
        public static readonly string STR_NODE = TM._LS("IDS_NODE");
        public static readonly string STR_VALUE = TM._LS("IDS_VALUE");
        public static readonly string STR_FUNCTION = TM._LS("IDS_SWX_COMM_FUNCTION_BASE");

        public NodalFluxFETableSchema(PreTableSchema parent)
        {
            Name = NAME;
            CommandName = string.Empty;
            DisplayName = TM._LS("IDS_CMD_FE");
            Parent = parent;

            // The key column has to sit at index 0, because PrimaryKeyColumn is taken from
            // Columns[0] below.
            PreColumnSchema[] cols = new PreColumnSchema[5];
            cols[0] = new PreColumnSchema(STR_KEY,
                            typeof(uint), false, true, false,
                            null);
            cols[1] = new PreColumnSchema(STR_BOUNDARY_SET,
                            typeof(uint), false, false, false,
                            0, CTCtrlBndrSet.CreateInstance);
            cols[2] = new PreColumnSchema(STR_NODE,
                            typeof(uint), false, false, false,
                            0);
            // The value column passes D_UNITSYS._FLOWRATE as its extra argument, where the set and
            // function columns pass a CreateInstance factory.
            cols[3] = new PreColumnSchema(STR_VALUE,
                            typeof(double), false, false, false,
                            0.0, D_UNITSYS._FLOWRATE);
            cols[4] = new PreColumnSchema(STR_FUNCTION,
                            typeof(uint), false, false, false,
                            0, CTCtrlSefc.CreateInstance);
            Columns = cols;
            PrimaryKeyColumn = Columns[0]; // Set PreColumnSchema with a key
        }
    }
}
