/*
 * Defines the prescribed displacement table. It is a lazily created parent with two children, FE
 * at index ID_FE (0) and Geom at index ID_GEOM (1). Both children put a key and a load set first,
 * then the target, then use-flag and value pairs for DX, DZ and RY. FE names its target by node ID
 * alone, while Geom uses an object type plus an ID and allows no new rows. The static column names
 * are also the DataRow column names the controls read and write, so header text and data key are
 * the same string.
 */
using System;
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    public class PrescribedDisplacementFETableSchema : PreTableSchema
    {
        public const string NAME = "FE";
        public static readonly string STR_KEY = "Key";
        /// <summary>
        /// These localized names are computed once, at type initialization, and then fixed for the
        /// process; the controls look up cells by them.
        /// </summary>
        public static readonly string STR_LOAD_SET = TM._LS("IDS_LOAD_SET");
        public static readonly string STR_NODE = TM._LS("IDS_CMD_DISPSETTING_NODE");              // Inherited from DisplacementSetting command.
        /// <summary>
        /// Each flag name is the localized "use" text plus the axis, which keeps it distinct from
        /// the bare value column name such as "DX".
        /// </summary>
        public static readonly string STR_USE_DX = TM._LS("IDS_CMD_USE") + "DX";               // Use X-Displacement
        public static readonly string STR_DX = "DX";                                            // X-Displacement value
        public static readonly string STR_USE_DZ = TM._LS("IDS_CMD_USE") + "DZ";               // Use Z-Displacement       
        public static readonly string STR_DZ = "DZ";                                            // Z-Displacement value
        public static readonly string STR_USE_RY = TM._LS("IDS_CMD_USE") + "RY";               // Use Rotation
        /// <summary>
        /// RY is the rotation value; its column below uses radians, while DX and DZ use
        /// displacement units.
        /// </summary>
        public static readonly string STR_RY = "RY";                                            // Rotation value

        public PrescribedDisplacementFETableSchema(PreTableSchema parent)
        {
            this.Name = NAME;
            this.CommandName = String.Empty;
            this.DisplayName = TM._LS("IDS_CMD_FE"); // Finite Element

            this.Parent = parent;

            // The controls find columns by name, not position. The first column is made the
            // primary key below, and each use flag defaults to false, so new rows start with their
            // value cells disabled.
            PreColumnSchema[] aCols = new PreColumnSchema[]
            {
                new PreColumnSchema(STR_KEY, typeof(uint), false, true, false, null),
                new PreColumnSchema(STR_LOAD_SET, typeof(uint), false, false, false, (UInt32)0,						    new DelCreateCTCtrl(CTCtrlLoadSet.CreateInstance)),             // LoadSet ComboBox based on Uint key. Do not check used or not.
                new PreColumnSchema(STR_NODE, typeof(uint), false, false, false, (UInt32)0),                                // Node ID. Editing column.
                new PreColumnSchema(STR_USE_DX, typeof(bool), false, false, false, false,                               new DelCreateCTCtrl(CTCtrlCheckBox.CreateInstance)),            // Use X-displacement
                new PreColumnSchema(STR_DX, typeof(double), false, false, false, 0.0,					        D_UNITSYS._DISPLACEMENT),                                       // Editing column.
                new PreColumnSchema(STR_USE_DZ, typeof(bool), false, false, false, false,     	                        new DelCreateCTCtrl(CTCtrlCheckBox.CreateInstance)),            // Use Z-displacement
                new PreColumnSchema(STR_DZ, typeof(double), false, false, false, 0.0,                           D_UNITSYS._DISPLACEMENT),                                       // Editing column.
                new PreColumnSchema(STR_USE_RY, typeof(bool), false, false, false, false,                       new DelCreateCTCtrl(CTCtrlCheckBox.CreateInstance)),            // Use Rotation
                new PreColumnSchema(STR_RY, typeof(double), false, false, false, 0.0,                       D_UNITSYS._RADIAN),
            };
            this.Columns = aCols;
            // Columns[0] is the key column, so it must stay first in aCols.
            this.PrimaryKeyColumn = this.Columns[0];
        }
    }

    public class PrescribedDisplacementGeomTableSchema : PreTableSchema
    {
        public const string NAME = "Geom";
        public static readonly string STR_KEY = "Key";
        public static readonly string STR_LOAD_SET = TM._LS("IDS_LOAD_SET");
        /// <summary>
        /// This reuses the localized ID from FE's node column, so both tables show the same header
        /// over different kinds of data.
        /// </summary>
        public static readonly string STR_OBJECT_TYPE = TM._LS("IDS_CMD_DISPSETTING_NODE");        // Inherited from DisplacementSetting command.
        /// <summary>
        /// The same ID column holds a vertex or a curve ID, depending on the object type in that
        /// row.
        /// </summary>
        public static readonly string STR_ID = "ID";                                               // Vertex ID or Curve ID. Diff. meaning per object type.
        public static readonly string STR_USE_DX = TM._LS("IDS_CMD_USE") + "DX";               // Use X-Displacement
        public static readonly string STR_DX = "DX";                                            // X-Displacement value
        public static readonly string STR_USE_DZ = TM._LS("IDS_CMD_USE") + "DZ";               // Use Z-Displacement       
        public static readonly string STR_DZ = "DZ";                                            // Z-Displacement value
        public static readonly string STR_USE_RY = TM._LS("IDS_CMD_USE") + "RY";               // Use Rotation
        public static readonly string STR_RY = "RY";                                            // Rotation value

        public PrescribedDisplacementGeomTableSchema(PreTableSchema parent)
        {
            this.Name = NAME;
            this.CommandName = String.Empty;
            // The Geom child differs from FE in blocking new rows and in its key, object type and
            // ID column flags.
            this.DisplayName = TM._LS("IDS_CMD_GEOM"); // Geometry

            this.Parent = parent;
            // New rows cannot be added in the Geom grid.
            this.AllowAddNewRow = false;

            // The object type defaults to the curve value, and the node and curve values are the
            // ones the DB helper routes on.
            PreColumnSchema[] aCols = new PreColumnSchema[]
            {
                new PreColumnSchema(STR_KEY, typeof(uint), false, true, true, null),
                new PreColumnSchema(STR_LOAD_SET, typeof(uint), false, false, false, (UInt32)0,						        new DelCreateCTCtrl(CTCtrlLoadSet.CreateInstance)),             // LoadSet ComboBox based on Uint key. Do not check used or not.
                new PreColumnSchema(STR_OBJECT_TYPE, typeof(int), true, false, false, CTCtrlNodeCurvObjectType.V_CURV,	new DelCreateCTCtrl(CTCtrlNodeCurvObjectType.CreateInstance)),
                new PreColumnSchema(STR_ID, typeof(uint), true, false, false, (UInt32)0),       // Vertex or curve ID.
                new PreColumnSchema(STR_USE_DX, typeof(bool), false, false, false, false,     	                        new DelCreateCTCtrl(CTCtrlCheckBox.CreateInstance)),            // Use X-displacement
                new PreColumnSchema(STR_DX, typeof(double), false, false, false, 0.0,					        D_UNITSYS._DISPLACEMENT),                                       // Editing column.
                new PreColumnSchema(STR_USE_DZ, typeof(bool), false, false, false, false, 	                            new DelCreateCTCtrl(CTCtrlCheckBox.CreateInstance)),            // Use Z-displacement
                new PreColumnSchema(STR_DZ, typeof(double), false, false, false, 0.0,					        D_UNITSYS._DISPLACEMENT),                                       // Editing column.
                new PreColumnSchema(STR_USE_RY, typeof(bool), false, false, false, false, 	                            new DelCreateCTCtrl(CTCtrlCheckBox.CreateInstance)),            // Use Rotation
                new PreColumnSchema(STR_RY, typeof(double), false, false, false, 0.0,					        D_UNITSYS._RADIAN),
            };
            this.Columns = aCols;
            this.PrimaryKeyColumn = this.Columns[0];
            this.AllowAddNewRow = false; // Because Geom DB might be one-one mapping with FE DB.		
        }
    }

    public class PrescribedDisplacementTableSchema : PreTableSchema
    {
        public const string NAME = "PrescribedDisplacementTable";
        /// <summary>
        /// These are indices into InnerTableSchema. The DB helper uses the same indices to pick
        /// controls from its array, so both orders must match.
        /// </summary>
        public static readonly int ID_FE = 0, ID_GEOM = 1;

        private static PrescribedDisplacementTableSchema _instance = null;

        /// <summary>
        /// The first call builds the schema, and every later call returns that same instance.
        /// </summary>
        public static PrescribedDisplacementTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new PrescribedDisplacementTableSchema();
            }

            return _instance;
        }

        private PrescribedDisplacementTableSchema()
        {
            this.Name = NAME;
            this.CommandName = this.Name.ToUpper();
            this.DisplayName = TM._LS("IDS_TB_PRESCRIBEDDISPLOAD_TABLE");

            // The array order fixes the indices: FE first, Geom second.
            PreTableSchema[] aChildren =
                {
                    new PrescribedDisplacementFETableSchema(this),  //-> ID_FE	PrescribedDisplacementFETableSchema
                    new PrescribedDisplacementGeomTableSchema(this),//-> ID_GEOM	PrescribedDisplacementGeomTableSchema
                };

            this.InnerTableSchema = aChildren;
            this.Icon = Properties.Resources.nodetable_16;
        }

        /// <summary>
        /// Refreshes the title after the base update, keeping it in step with the current language.
        /// </summary>
        public override void LangUpdate()
        {
            base.LangUpdate();
            this.DisplayName = TM._LS("IDS_TB_PRESCRIBEDDISPLOAD_TABLE");
        }
    }
}
