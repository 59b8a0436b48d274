/*
 * Defines the six columns of the supports table's FE tab: key, boundary set, node, and the three
 * bool columns DX, DZ and RY, each given a CTCtrlSetOrNot factory. The schema calls itself FE and
 * keeps the parent it receives; SupportsTableSchema creates it at index ID_FE.
 */
#region Using Directives
using System.Windows.Forms;

using gdbAdapter;
using GTS2D_adp;


#endregion
namespace GarbeRex
{
    public class SupportsFETableSchema : PreTableSchema
    {
        public const string NAME = "FE";

        /// <summary>
        /// STR_KEY and the DX, DZ, RY and P names are literal strings. The boundary-set and node
        /// names come from TM._LS once, at type initialisation.
        /// </summary>
        public static readonly string STR_KEY = "Key";
        public static readonly string STR_BOUNDARY_SET = TM._LS("IDS_BOUNDARY_SET");
        public static readonly string STR_NODE = TM._LS("IDS_CMD_DISPSETTING_NODE");
        public static readonly string STR_DX = "DX";
        public static readonly string STR_DZ = "DZ";
        public static readonly string STR_RY = "RY";
        public static readonly string STR_P = "P";



        public SupportsFETableSchema(PreTableSchema parent)
        {
            Name = NAME;
            CommandName = string.Empty;
            DisplayName = TM._LS("IDS_CMD_FE");
            Parent = parent;

            // The array has room for exactly six columns, and the key must be at index 0 because
            // PrimaryKeyColumn is taken from Columns[0].
            PreColumnSchema[] cols = new PreColumnSchema[6];
            cols[0] = new PreColumnSchema(STR_KEY,
                            typeof(uint), false, true, false,
                            null);
            cols[1] = new PreColumnSchema(STR_BOUNDARY_SET,
                            typeof(uint), false, false, false,
                            0, CTCtrlBndrSet.CreateInstance);
            cols[2] = new PreColumnSchema(STR_NODE,
                            typeof(uint), false, false, false,
                            0);
            // Each of the three bool columns passes 0 as its default argument and
            // CTCtrlSetOrNot.CreateInstance as its factory.
            cols[3] = new PreColumnSchema(STR_DX,
                            typeof(bool), false, false, false,
                            0, CTCtrlSetOrNot.CreateInstance);
            cols[4] = new PreColumnSchema(STR_DZ,
                            typeof(bool), false, false, false,
                            0, CTCtrlSetOrNot.CreateInstance);
            cols[5] = new PreColumnSchema(STR_RY,
                            typeof(bool), false, false, false,
                            0, CTCtrlSetOrNot.CreateInstance);
            Columns = cols;
            PrimaryKeyColumn = Columns[0]; // Set PreColumnSchema with a key
        }
    }
}
