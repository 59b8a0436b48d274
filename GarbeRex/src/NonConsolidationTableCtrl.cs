/*
 * Edits non-consolidation boundary records in a pre-processing table with two tabs. The top
 * schema, a lazily created singleton, holds two inner schemas: the FE tab at index ID_FE for
 * records on nodes and the Geom tab at index ID_GEOM for records on curves. The DB helper maps the
 * same indices to the tab controls and sends each record to the tab that matches its object type.
 * It also wraps the boundary adapter's add, modify and delete calls for single keys and batches.
 * Each tab control converts between a grid DataRow and a T_NCON_CS record and sets the object type
 * from the tab, not from the row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

using Syncfusion.Windows.Forms.Grid;

using SWX_IDS = GTS2D_adp.TM;
using GTS2D_adp;

namespace GarbeRex
{
    public class NonConsolidationTableSchema : PreTableSchema
    {
        public const string NAME = "NonConsolidationTable";

        /// <summary>
        /// Positions of the FE and Geom tabs; the inner schema array, the helper's tab controls and
        /// GetSelectedKeyList's result all follow this order.
        /// </summary>
        public static readonly int ID_FE = 0;
        public static readonly int ID_GEOM = 1;

        private static NonConsolidationTableSchema _instance;

        public static NonConsolidationTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new NonConsolidationTableSchema();
            }
            return _instance;
        }

        //===============================
        //  Constructor
        //===============================        
        private NonConsolidationTableSchema()
        {
            Name = NAME;

            CommandName = Name.ToUpper();

            DisplayName = SWX_IDS._LS("IDS_TB_NONCSOL_TABLE");

            PreTableSchema[] innerSchemas = new PreTableSchema[2];
            innerSchemas[ID_FE] = new NonConsolidationFETableSchema(this);

            innerSchemas[ID_GEOM] = new NonConsolidationGeomTableSchema(this);
            this.InnerTableSchema = innerSchemas;

            this.Icon = GarbeRex.Properties.Resources.nodetable_16;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();

            DisplayName = SWX_IDS._LS("IDS_TB_NONCSOL_TABLE");
        }
    }

    /// <summary>
    /// Links the grid tabs to the database for non-consolidation records; every DB method fetches
    /// the document first and checks its connection.
    /// </summary>
    public class NonConsolidationTableDBHelper : PreTableDBHelper
    {
        /// <summary>
        /// Tab controls taken from the constructor's array by ID_FE and ID_GEOM, so that array must
        /// follow the same order.
        /// </summary>
        ITabbedTableCtrl _FETable;
        ITabbedTableCtrl _GeomTable;

        public NonConsolidationTableDBHelper(PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl)
            : base(tableCtrl, aTabbedCtrl)
        {
            this._FETable = aTabbedCtrl[NonConsolidationTableSchema.ID_FE];

            this._GeomTable = aTabbedCtrl[NonConsolidationTableSchema.ID_GEOM];
        }

        protected override void InitializeD_CMD()
        {
            // Fills the base class's four command fields with the non-consolidation codes.
            _D_CMD_ADD = gdbAdapter.D_CMD.NCON_ADD;
            _D_CMD_MFD = gdbAdapter.D_CMD.NCON_MFD;
            _D_CMD_MFS = gdbAdapter.D_CMD.NCON_MFS;
            _D_CMD_DEL = gdbAdapter.D_CMD.NCON_DEL;
        }
        /// <summary>
        /// Returns every non-consolidation key in the database. Unlike the add, modify and delete
        /// methods, it throws instead of returning false when no database is connected.
        /// </summary>
        protected override uint[] GetKeyList()
        {
            DBAdapter doc = DBAdapter.GetDocPoint();
            if (!doc.isConnectDB())
            {
                throw new Exception("DB is not connected");
            }

            uint[] aKey;
            doc.bndrAdapter.GetNconKeyList(out aKey);

            return aKey;
        }

        /// <summary>
        /// Collects the records attached to the current selection: element 0 holds keys found on
        /// selected nodes and element 1 keys found on selected curves, in FE/Geom tab order.
        /// </summary>
        protected override List<uint[]> GetSelectedKeyList()
        {
            DBAdapter doc = DBAdapter.GetDocPoint();
            if (!doc.isConnectDB())
            {
                throw new Exception("DB is not connected");
            }

            uint[] aNodeKey = doc.SelectControl.GetCurSelectKeyArray(GTS2D_adp.SelectType._NODE);
            uint[] aCurvKey = doc.SelectControl.GetCurSelectKeyArray(GTS2D_adp.SelectType._CURVE);//2D only

            //Get Selected Key List
            List<uint> listKeyOfNode = new List<uint>();
            foreach (uint nodeKey in aNodeKey)
            {
                uint[] aKeyOfNode;
                doc.bndrAdapter.GetNconKeyListOnNode(nodeKey, out aKeyOfNode);
                // Keys are appended without de-duplication, so a key reported for two selected
                // nodes appears twice.
                listKeyOfNode.AddRange(aKeyOfNode);
            }

            List<uint> listKeyOfCurv = new List<uint>();
            foreach (uint curvKey in aCurvKey)
            {
                uint[] aKeyOfCurv;
                doc.bndrAdapter.GetNconKeyListOnCurv(curvKey, out aKeyOfCurv);
                listKeyOfCurv.AddRange(aKeyOfCurv);
            }

            List<uint[]> aKeyList = new List<uint[]>(2);
            aKeyList.Add(listKeyOfNode.ToArray());
            aKeyList.Add(listKeyOfCurv.ToArray());

            return aKeyList;
        }
        /// <summary>
        /// Refreshes one record's row after a command by reading the record and routing it by
        /// object type: node to the FE tab, curve to the Geom tab.
        /// </summary>
        protected override void UpdateTable(uint key, DBHelperCMD cmd)
        {
            DBAdapter doc = DBAdapter.GetDocPoint();
            if (!doc.isConnectDB())
            {
                throw new Exception("DB is not connected");
            }

            gdbAdapter.T_NCON_CS cs = new gdbAdapter.T_NCON_CS();
            if (doc.bndrAdapter.GetNcon(key, cs) == false)
            {
                // A key that cannot be read leaves both tabs untouched, and a type that is neither
                // node nor curve matches no branch below.
                return;
            }

            if (cs.nObjectType == CTCtrlNodeCurvObjectType.V_NODE)
            {
                DataRow dr = _FETable.DBDataToDataRow(key, cs);

                _FETable.Update(key, cmd, dr);
            }
            else if (cs.nObjectType == CTCtrlNodeCurvObjectType.V_CURV)
            {
                DataRow dr = _GeomTable.DBDataToDataRow(key, cs);

                _GeomTable.Update(key, cmd, dr);
            }
        }

        //DataRow<==>DBData Ctrl
        public override DataRow GetDataRow(uint Key, ITabbedTableCtrl table)
        {
            // Converts a stored record through the given tab; it returns null instead of throwing
            // when the database is not connected or the key cannot be read.
            DBAdapter doc = GTS2D_adp.DBAdapter.GetDocPoint();
            if (doc.isConnectDB() == false)
            {
                return null;
            }

            gdbAdapter.T_NCON_CS cs = new gdbAdapter.T_NCON_CS();
            if (doc.bndrAdapter.GetNcon(Key, cs) == false)
            {
                return null;
            }

            return table.DBDataToDataRow(Key, cs);
        }        
        /// <summary>
        /// On success the adapter writes the new record's key into Key; a DBData that is not
        /// T_NCON_CS returns false without reaching the database.
        /// </summary>
        public override bool AddDBDataToDB(ref uint Key, object DBData)
        {
            DBAdapter doc = DBAdapter.GetDocPoint();
            if (!doc.isConnectDB())
            {
                return false;
            }

            gdbAdapter.T_NCON_CS cs = DBData as gdbAdapter.T_NCON_CS;
            if (cs == null)
            {
                return false;
            }

            bool isCreated = doc.bndrAdapter.AddNcon(cs, out Key);

            return isCreated;
        }
        public override bool AddDBDataToDB(ref uint[] aKey, object[] aDBdata)
        {
            // All inputs are checked first: mismatched lengths, or any element that is not
            // T_NCON_CS, return false before any adapter call.
            if (aKey.Length != aDBdata.Length)
            {
                return false;
            }

            gdbAdapter.T_NCON_CS[] cs = new gdbAdapter.T_NCON_CS[aDBdata.Length];
            for (int i = 0; i < aDBdata.Length; ++i)
            {
                cs[i] = aDBdata[i] as gdbAdapter.T_NCON_CS;
                if (cs[i] == null)
                {
                    return false;
                }
            }

            DBAdapter doc = DBAdapter.GetDocPoint();
            if (!doc.isConnectDB())
            {
                return false;
            }

            // aKey is passed by ref so the adapter can fill it with the new keys; its length
            // already equals the record count.
            bool isCreated = doc.bndrAdapter.AddNcon(cs, ref aKey);

            return isCreated;
        }
        public override bool ModifyDBDataOnDB(uint Key, uint PreKey, object DBData)
        {
            DBAdapter doc = DBAdapter.GetDocPoint();
            if (!doc.isConnectDB())
            {
                return false;
            }

            gdbAdapter.T_NCON_CS cs = DBData as gdbAdapter.T_NCON_CS;
            if (cs == null)
            {
                return false;
            }

            bool isModified = doc.bndrAdapter.ModifyNcon(Key, cs);

            return isModified;
        }
        /// <summary>
        /// Converts every element before connecting, so one entry that is not T_NCON_CS fails the
        /// whole batch; keys and records go to the adapter paired by position.
        /// </summary>
        public override bool ModifyDBDataOnDB(uint[] aKey, uint[] aPreKey, object[] aDBData)
        {
            gdbAdapter.T_NCON_CS[] cs = new gdbAdapter.T_NCON_CS[aDBData.Length];
            for (int i = 0; i < aDBData.Length; ++i)
            {
                cs[i] = aDBData[i] as gdbAdapter.T_NCON_CS;
                if (cs[i] == null)
                {
                    return false;
                }
            }

            DBAdapter doc = DBAdapter.GetDocPoint();
            if (!doc.isConnectDB())
            {
                return false;
            }

            bool isModified = doc.bndrAdapter.ModifyNcon(aKey, cs);

            return isModified;
        }
        public override bool DelDBDataFromDB(uint Key)
        {
            DBAdapter doc = DBAdapter.GetDocPoint();
            if (!doc.isConnectDB())
            {
                return false;
            }

            // Returns the adapter's result; false also comes back when no database is connected.
            bool isDeleted = doc.bndrAdapter.DelNcon(Key);

            return isDeleted;
        }
        public override bool DelDBDataFromDB(uint[] aKey)
        {
            DBAdapter doc = DBAdapter.GetDocPoint();
            if (!doc.isConnectDB())
            {
                return false;
            }

            bool isDeleted = doc.bndrAdapter.DelNcon(aKey);

            return isDeleted;
        }        
    }

    /// <summary>
    /// Columns of the FE tab, which lists records placed on mesh nodes.
    /// </summary>
    public class NonConsolidationFETableSchema : PreTableSchema
    {
        public const string NAME = "FE";

        public static readonly string STR_KEY = "Key";

        /// <summary>
        /// Localized header text is read once, when the type is first used, so it keeps the
        /// language active at that moment.
        /// </summary>
        public static readonly string STR_BOUNDARY_SET = SWX_IDS._LS("IDS_BOUNDARY_SET");

        public static readonly string STR_NODE = SWX_IDS._LS("IDS_CMD_DISPSETTING_NODE");

        public static readonly string STR_HEAD_TYPE = "Head Type";

        public static readonly string STR_HEAD = SWX_IDS._LS("IDS_CMD_DRAINNG_VALUE");

        //===============================
        //  Constructor
        //===============================
        public NonConsolidationFETableSchema(PreTableSchema parent)
        {
            Name = NAME;
            CommandName = string.Empty;
            DisplayName = SWX_IDS._LS("IDS_CMD_FE");
            Parent = parent;

            // Key is the primary key; Head Type defaults to "Pressure Head" and Head defaults to
            // 0.0 in length units.
            PreColumnSchema[] columns = new PreColumnSchema[5];

            columns[0] = new PreColumnSchema(STR_KEY, typeof(uint), false, true, false, null);
            columns[1] = new PreColumnSchema(STR_BOUNDARY_SET, typeof(uint), false, false, false, 0, CTCtrlBndrSet.CreateInstance);
            columns[2] = new PreColumnSchema(STR_NODE, typeof(uint), false, false, false, 0);
            columns[3] = new PreColumnSchema(STR_HEAD_TYPE, typeof(string), true, false, false, "Pressure Head");
            columns[4] = new PreColumnSchema(STR_HEAD, typeof(double), true, false, false, 0.0, gdbAdapter.D_UNITSYS._LENGTH);

            Columns = columns;

            PrimaryKeyColumn = Columns[0];
        }
    }
    public class NonConsolidationTableFECtrl : TabbedPreTableCtrl
    {
        public NonConsolidationTableFECtrl(PreTableCtrl tableCtrl, PreTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        {
        }

        /// <summary>
        /// Builds a record from a grid row with the object type fixed to node and the Node column
        /// as geometry ID; a DBNull in either uint cell throws on unboxing.
        /// </summary>
        protected override object DataRowToDBdata(DataRow dr)
        {
            gdbAdapter.T_NCON_CS cs = new gdbAdapter.T_NCON_CS();
            
            cs.BsetK = (uint)dr[NonConsolidationFETableSchema.STR_BOUNDARY_SET];
            cs.nObjectType = CTCtrlNodeCurvObjectType.V_NODE;
            cs.nGeomID = (uint)dr[NonConsolidationFETableSchema.STR_NODE];

            return cs;            
        }
        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            // Null is returned when the first argument is not T_NCON_CS; otherwise the result is a
            // new row of this tab's table, not yet added to it.
            gdbAdapter.T_NCON_CS cs = aDBdata[0] as gdbAdapter.T_NCON_CS;
            if (cs == null)
            {
                return null;
            }

            DataRow dr = _dt.NewRow();

            dr[NonConsolidationFETableSchema.STR_KEY] = Key;

            dr[NonConsolidationFETableSchema.STR_BOUNDARY_SET] = cs.BsetK;
            dr[NonConsolidationFETableSchema.STR_NODE] = cs.nGeomID;

            return dr;
        }
    }

    /// <summary>
    /// Columns of the Geom tab, which lists records placed on curves; it adds an Object Type column
    /// and uses a generic ID column in place of Node.
    /// </summary>
    public class NonConsolidationGeomTableSchema : PreTableSchema
    {
        public const string NAME = "Geom";

        public static readonly string STR_KEY = "Key";

        public static readonly string STR_BOUNDARY_SET = SWX_IDS._LS("IDS_BOUNDARY_SET");
        public static readonly string STR_OBJECT_TYPE = SWX_IDS._LS("IDS_TB_DYNNODALLOAD_OBJTYPE");
        public static readonly string STR_ID = SWX_IDS._LS("IDS_CMD_ID");

        public static readonly string STR_HEAD_TYPE = "Head Type";
        public static readonly string STR_HEAD = SWX_IDS._LS("IDS_CMD_DRAINNG_VALUE");

        //===============================
        //  Constructor
        //===============================
        public NonConsolidationGeomTableSchema(PreTableSchema parent)
        {
            Name = NAME;
            CommandName = string.Empty;
            DisplayName = SWX_IDS._LS("IDS_CMD_GEOM");
            Parent = parent;

            PreColumnSchema[] columns = new PreColumnSchema[6];

            columns[0] = new PreColumnSchema(STR_KEY, typeof(uint), false, true, false, null);
            columns[1] = new PreColumnSchema(STR_BOUNDARY_SET, typeof(uint), false, false, false, 0, CTCtrlBndrSet.CreateInstance);
            // Object Type is typed int and defaults to the curve value.
            columns[2] = new PreColumnSchema(STR_OBJECT_TYPE, typeof(int), true, false, false, CTCtrlNodeCurvObjectType.V_CURV, CTCtrlNodeCurvObjectType.CreateInstance);
            columns[3] = new PreColumnSchema(STR_ID, typeof(uint), false, false, false, 0);
            columns[4] = new PreColumnSchema(STR_HEAD_TYPE, typeof(string), true, false, false, "Pressure Head");
            columns[5] = new PreColumnSchema(STR_HEAD, typeof(double), true, false, false, 0.0, gdbAdapter.D_UNITSYS._LENGTH);

            Columns = columns;

            PrimaryKeyColumn = Columns[0];

            // Only the Geom tab turns this off; the FE schema leaves it as inherited.
            AllowAddNewRow = false;
        }
    }
    public class NonConsolidationTableGeomCtrl : TabbedPreTableCtrl
    {
        //===============================
        //  Constructor
        //===============================
        public NonConsolidationTableGeomCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        {
        }

        /// <summary>
        /// Matches the FE tab's conversion, except that the object type is fixed to curve and the
        /// geometry ID comes from the ID column; a DBNull cell throws on the uint cast.
        /// </summary>
        protected override object DataRowToDBdata(DataRow dr)
        {
                gdbAdapter.T_NCON_CS cs = new gdbAdapter.T_NCON_CS();
            
            cs.BsetK = (uint)dr[NonConsolidationGeomTableSchema.STR_BOUNDARY_SET];
            cs.nObjectType = CTCtrlNodeCurvObjectType.V_CURV ;
            cs.nGeomID = (uint)dr[NonConsolidationGeomTableSchema.STR_ID];

            return cs;
        }
        
        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            // Returns null for a non-T_NCON_CS argument; otherwise a new row, not yet added, with
            // key, boundary set and geometry ID.
            gdbAdapter.T_NCON_CS cs = aDBdata[0] as gdbAdapter.T_NCON_CS;
            if (cs == null)
            {
                return null;
            }

            DataRow dr = _dt.NewRow();

            dr[NonConsolidationGeomTableSchema.STR_KEY] = Key;

            dr[NonConsolidationGeomTableSchema.STR_BOUNDARY_SET] = cs.BsetK;
            dr[NonConsolidationGeomTableSchema.STR_ID] = cs.nGeomID;

            return dr;
        }
    }
}
