/*
 * Declares the surface flux table as one root schema with two inner tab schemas, FE and Geom, in
 * the order that ID_FE and ID_GEOM index. Each inner schema lists its columns with type, flags, a
 * default value and, for some, a cell-type factory or a unit system entry; the first column, Key,
 * is the primary key. Some header names are localized through TM._LS when their type is first
 * used, others are literal. The root schema is a lazily created singleton that refreshes only its
 * own display name on a language change.
 */
using System;

//.Net Framework
using System.Resources;
//Syncfusion
using Syncfusion.Windows.Forms.Grid;
//GTS
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    /// <summary>
    /// Schema of the tab that shows fluxes applied to elements.
    /// </summary>
    public class SurfaceFluxFETableSchema : PreTableSchema
    {
        public const string NAME = "FE";
        public static readonly string STR_KEY = "Key";
        public static readonly string STR_BOUNDARY_SET = TM._LS("IDS_BOUNDARY_SET");
        public static readonly string STR_ELEMENT = TM._LS("IDS_ELEMENT");
        public static readonly string STR_ELEM_2D_TYPE = "Element 2D Type";
        public static readonly string STR_SIDE = TM._LS("IDS_CMD_SIDE");
        public static readonly string STR_VALUE = "q Value";
        public static readonly string STR_FUNCTION = "q Function";
        public static readonly string STR_SR_VALUE = "μ Value";
        public static readonly string STR_SR_FUNCTION = "μ Function";
        /// <summary>
        /// The header text holds a line break, so it spans two lines.
        /// </summary>
        public static readonly string STR_Q0 = "if q>Ksat,\nH=elev";


        public SurfaceFluxFETableSchema(PreTableSchema parent)
        {
            Name = NAME;
            CommandName = string.Empty;
            DisplayName = TM._LS("IDS_CMD_FE");
            Parent = parent;

            // The Element column gets no cell-type factory, unlike the set, side and function
            // columns.
            Columns = new PreColumnSchema[]
            {
                new PreColumnSchema(STR_KEY, typeof(uint), false, true, false, null),
                new PreColumnSchema(STR_BOUNDARY_SET, typeof(uint), false, false, false, 0, CTCtrlBndrSet.CreateInstance),
                new PreColumnSchema(STR_ELEMENT, typeof(uint), false, false, false, 0),
                new PreColumnSchema(STR_ELEM_2D_TYPE, typeof(int), false, true, false, null),
                new PreColumnSchema(STR_SIDE, typeof(int), false, false, false, 0, CTCtrlSide.CreateInstance),
                new PreColumnSchema(STR_VALUE, typeof(double), false, false, false, 0.0, D_UNITSYS._FLOWLENG),
                new PreColumnSchema(STR_FUNCTION, typeof(uint), false, false, false, 0, CTCtrlSefc.CreateInstance),
                new PreColumnSchema(STR_SR_VALUE, typeof(double), false, false, false, 1.0),
                new PreColumnSchema(STR_SR_FUNCTION, typeof(uint), false, false, false, 0, CTCtrlSrfc.CreateInstance),
                new PreColumnSchema(STR_Q0, typeof(bool), false, false, false, true, CTCtrlCheckBox.CreateInstance)
            };

            // The Key column, first in the list, serves as the primary key.
            PrimaryKeyColumn = Columns[0];
        }
    }

    /// <summary>
    /// Schema of the tab that shows fluxes applied to geometry objects.
    /// </summary>
    public class SurfaceFluxGeomTableSchema : PreTableSchema
    {
        public const string NAME = "Geom";

        public static readonly string STR_KEY = "Key";
        public static readonly string STR_BOUNDARY_SET = TM._LS("IDS_BOUNDARY_SET");
        public static readonly string STR_OBJECT_TYPE = TM._LS("IDS_TB_DYNNODALLOAD_OBJTYPE");
        public static readonly string STR_ID = TM._LS("IDS_CMD_ID");
        public static readonly string STR_VALUE = "q Value";
        public static readonly string STR_FUNCTION = "q Function";
        public static readonly string STR_SR_VALUE = "μ Value";
        public static readonly string STR_SR_FUNCTION = "μ Function";
        public static readonly string STR_Q0 = "If q>ksat,\nP=0";




        public SurfaceFluxGeomTableSchema(PreTableSchema parent)
        {
            Name = NAME;
            CommandName = string.Empty;
            DisplayName = TM._LS("IDS_CMD_GEOM");
            Parent = parent;

            Columns = new PreColumnSchema[]
            {
                new PreColumnSchema(STR_KEY, typeof(uint), false, true, false, null),
                new PreColumnSchema(STR_BOUNDARY_SET, typeof(uint), false, false, false, 0, CTCtrlBndrSet.CreateInstance),
                new PreColumnSchema(STR_OBJECT_TYPE, typeof(int), true, false, false,
                                    CTCtrlElemCurvObjectType.V_CURV,
                                    CTCtrlElemCurvObjectType.CreateInstance),
                new PreColumnSchema(STR_ID, typeof(uint), false, false, false, 0),
                new PreColumnSchema(STR_VALUE, typeof(double), false, false, false, 0.0, D_UNITSYS._FLOWLENG),
                new PreColumnSchema(STR_FUNCTION, typeof(uint), false, false, false, 0, CTCtrlSefc.CreateInstance),
                new PreColumnSchema(STR_SR_VALUE, typeof(double), false, false, false, 1.0),
                new PreColumnSchema(STR_SR_FUNCTION, typeof(uint), false, false, false, 0, CTCtrlSrfc.CreateInstance),
                new PreColumnSchema(STR_Q0, typeof(bool), false, false, false, true, CTCtrlCheckBox.CreateInstance)
            };

            PrimaryKeyColumn = Columns[0];

            // New rows cannot be appended in this tab; the FE tab leaves this setting unchanged.
            AllowAddNewRow = false;
        }
    }

    public class SurfaceFluxTableSchema : PreTableSchema
    {
        public const string NAME = "SurfaceFluxTable";

        /// <summary>
        /// Must match both the order of InnerTableSchema and the indices of the tab array the DB
        /// helper reads.
        /// </summary>
        public static readonly int ID_FE = 0;
        public static readonly int ID_GEOM = 1;

        /// <summary>
        /// Created on the first call to GetInstance and reused on every later call.
        /// </summary>
        private static SurfaceFluxTableSchema _instance;
        public static SurfaceFluxTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new SurfaceFluxTableSchema();
            }

            return _instance;
        }

        private SurfaceFluxTableSchema()
        {
            Name = NAME;
            // The command name is the upper-cased table name, "SURFACEFLUXTABLE".
            CommandName = Name.ToUpper();
            DisplayName = TM._LS("IDS_TB_SURFACEFLUX_TABLE");
            InnerTableSchema = new PreTableSchema[]
            {
                new SurfaceFluxFETableSchema(this),
                new SurfaceFluxGeomTableSchema(this)
            };

            Icon = Properties.Resources.nodetable_16;
        }
        public override void LangUpdate()
        {
            base.LangUpdate();
            // Only the root display name is localized again here; the static column header strings
            // keep their first text.
            DisplayName = TM._LS("IDS_TB_SURFACEFLUX_TABLE");
        }

    }
}
