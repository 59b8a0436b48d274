/*
 * Describes the node table and moves its rows between a grid and the mesh database.
 * NodeTableSchema is created once, on demand, and fixes the column layout: a uint ID as primary
 * key, and X and Z doubles in length units. NodeTableDBHelper reads node keys and records through
 * DBAdapter.GetDocPoint().meshAdapter and writes adds, modifications and deletes back; each method
 * that reaches the database first checks isConnectDB. NodeTableCtrl converts between a DataRow and
 * a T_NODE_CS record. GetDataRow and UpdateTable go through the table control's DBDataToDataRow,
 * which NodeTableCtrl implements, so the schema's column names must match the ones both classes
 * index by.
 */
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    public class NodeTableSchema : PreTableSchema
    {
        /// <summary>
        /// Read once when the type is initialized, so the ID column name keeps that value for the
        /// life of the process, even after LangUpdate; NodeTableCtrl indexes rows by this same
        /// field, which keeps the two in step.
        /// </summary>
        public static readonly string STR_ID = TM._LS("IDS_CMD_ID");
        public static readonly string STR_X = "X";
        public static readonly string STR_Z = "Z";

        public const string NAME = "NodeTable";

        private static NodeTableSchema _instance = null;
        /// <summary>
        /// Builds the schema on the first call and returns that same object afterwards; the
        /// constructor is private, so this is the only way to get one.
        /// </summary>
        public static NodeTableSchema GetInstance()
        {
            if (_instance == null)
                _instance = new NodeTableSchema();
            return _instance;
        }

        private NodeTableSchema()
        {
            Name = NAME;
            // Example: Name "NodeTable" gives CommandName "NODETABLE", the value that
            // TableUtil.PreTableCommandName.NodeTable copies.
            CommandName = Name.ToUpper();
            DisplayName = TM._LS("IDS_TB_NODE_TABLE");
            Columns = new PreColumnSchema[] {
                new PreColumnSchema(STR_ID, typeof(uint), false, false, false, null),
                new PreColumnSchema(STR_X, typeof(double), false, false, false, 0.0, D_UNITSYS._LENGTH),
                new PreColumnSchema(STR_Z, typeof(double), false, false, false, 0.0, D_UNITSYS._LENGTH)
            };
            // Columns[0] must stay the ID column for this to pick the right key; reordering the
            // array would change the primary key without any error.
            PrimaryKeyColumn = Columns[0];

            Icon = Properties.Resources.nodetable_16;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();
            // Only DisplayName is recomputed here; the static column-name fields keep the values
            // they got at type initialization.
            DisplayName = TM._LS("IDS_TB_NODE_TABLE");
        }
    }

    public class NodeTableDBHelper : PreTableDBHelper
    {
        ITabbedTableCtrl _nodeTable;

        public NodeTableDBHelper(PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl)
            : base(tableCtrl, aTabbedCtrl)
        {
            // The first tabbed control is the one rows are read into and updated on; the array
            // needs at least one element or this indexing throws.
            _nodeTable = aTabbedCtrl[0];
        }

        protected override void InitializeD_CMD()
        {
            _D_CMD_ADD = D_CMD.NODE_ADD;
            _D_CMD_MFD = D_CMD.NODE_MFD;
            _D_CMD_MFS = D_CMD.NODE_MFS;
            _D_CMD_DEL = D_CMD.NODE_DEL;
        }

        /// <summary>
        /// Unlike the other database methods here, which return 0, null or false when disconnected,
        /// this one throws.
        /// </summary>
        protected override uint[] GetKeyList()
        {
            DBAdapter dbAd = DBAdapter.GetDocPoint();
            if (!dbAd.isConnectDB())
                throw new System.Exception("DB is not connected");

            uint[] aKey;
            dbAd.meshAdapter.GetNodeKeyList(out aKey);

            return aKey;
        }

        protected override System.Collections.Generic.List<uint[]> GetSelectedKeyList()
        {
            DBAdapter dbAd = DBAdapter.GetDocPoint();
            if (!dbAd.isConnectDB())
                throw new System.Exception("DB is not connected");

            System.Collections.Generic.List<uint[]> aKey = new System.Collections.Generic.List<uint[]>(1);
            // The base expects a list of key arrays; this one holds a single array with the
            // currently selected node keys.
            aKey.Add(dbAd.SelectControl.GetCurSelectKeyArray(SelectType._NODE));

            return aKey;
        }

        protected override void UpdateTable(uint key, DBHelperCMD cmd)
        {
            // Rereads the node from the database so the grid shows stored values; if the node is
            // missing or the connection is down, row is null and the grid is left as it was.
            System.Data.DataRow row = GetDataRow(key, _nodeTable);
            if (row == null)
                return;
            _nodeTable.Update(key, cmd, row);
        }

        public override uint GetNewKey()
        {
            DBAdapter dbAd = DBAdapter.GetDocPoint();
            if (!dbAd.isConnectDB())
                return 0;

            return dbAd.meshAdapter.GetNewKeyNode();
        }

        public override System.Data.DataRow GetDataRow(uint Key, ITabbedTableCtrl table)
        {
            DBAdapter dbAd = DBAdapter.GetDocPoint();
            if (!dbAd.isConnectDB())
                return null;

            T_NODE_CS dbData = new T_NODE_CS();
            // GetNode fills dbData in place; a false result means there is no record for Key,
            // which yields null.
            if (!dbAd.meshAdapter.GetNode(Key, dbData))
                return null;

            return table.DBDataToDataRow(Key, dbData);
        }

        /// <summary>
        /// Key is only read here; the ref comes from the overridden signature. The type check runs
        /// before the connection check, so a wrong object type returns false without touching the
        /// database.
        /// </summary>
        public override bool AddDBDataToDB(ref uint Key, object DBdata)
        {
            T_NODE_CS tdb = DBdata as T_NODE_CS;
            if (tdb == null)
                return false;

            DBAdapter dbAd = DBAdapter.GetDocPoint();
            if (!dbAd.isConnectDB())
                return false;

            // This overload always passes 0 as the fourth argument.
            bool bResult = dbAd.meshAdapter.AddNode(Key, tdb.x, tdb.z, 0);

            return bResult;
        }
        public override bool AddDBDataToDB(ref uint[] aKey, object[] aDBdata)
        {
            T_NODE_CS[] atdb = new T_NODE_CS[aDBdata.Length];
            // Every element must be a T_NODE_CS (a null element also fails); the first bad one
            // returns false before any node is written. An empty array passes straight through to
            // AddNode.
            for (int i = 0; i < aDBdata.Length; i++)
            {
                atdb[i] = aDBdata[i] as T_NODE_CS;
                if (atdb[i] == null)
                    return false;
            }
            DBAdapter dbAd = DBAdapter.GetDocPoint();
            if (!dbAd.isConnectDB())
                return false;

            bool bResult = dbAd.meshAdapter.AddNode(aKey, atdb);

            return bResult;
        }

        public override bool ModifyDBDataOnDB(uint Key, uint PreKey, object DBData)
        {
            DBAdapter dbAd = DBAdapter.GetDocPoint();
            if (!dbAd.isConnectDB())
                return false;

            T_NODE_CS tdb = DBData as T_NODE_CS;
            if (tdb == null)
                return false;

            // A PreKey of 0 means there is no earlier key, so Key is used. Example: Key 7, PreKey
            // 0 gives ModifyNode(7, 7, data); Key 7, PreKey 5 gives ModifyNode(5, 7, data).
            uint targetKey = (PreKey == 0) ? Key : PreKey;

            bool bResult = dbAd.meshAdapter.ModifyNode(targetKey, Key, tdb);

            return bResult;
        }

        public override bool ModifyDBDataOnDB(uint[] aKey, uint[] aPreKey, object[] aDBData)
        {
            T_NODE_CS[] atdb = new T_NODE_CS[aDBData.Length];
            for (int i = 0; i < aDBData.Length; i++)
            {
                atdb[i] = aDBData[i] as T_NODE_CS;
                if (atdb[i] == null)
                    return false;
            }

            DBAdapter dbAd = DBAdapter.GetDocPoint();
            if (!dbAd.isConnectDB())
                return false;

            // The previous keys are passed as given, without the single-record overload's 0-to-Key
            // substitution.
            bool bResult = dbAd.meshAdapter.ModifyNode(aPreKey, aKey, atdb);

            return bResult;
        }

        public override bool DelDBDataFromDB(uint Key)
        {
            DBAdapter dbAd = DBAdapter.GetDocPoint();
            if (!dbAd.isConnectDB())
                return false;

            bool bResult = dbAd.meshAdapter.DelNode(Key);

            return bResult;
        }

        public override bool DelDBDataFromDB(uint[] aKey)
        {
            DBAdapter dbAd = DBAdapter.GetDocPoint();
            if (!dbAd.isConnectDB())
                return false;

            bool bResult = dbAd.meshAdapter.DelNode(aKey);

            return bResult;
        }
    }

    public class NodeTableCtrl : TabbedPreTableCtrl
    {
        public NodeTableCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        {
        }

        protected override object DataRowToDBdata(System.Data.DataRow dr)
        {
            T_NODE_CS tdb = new T_NODE_CS();
            // The cells must hold boxed doubles; a DBNull cell makes the unboxing cast throw. The
            // ID is not copied because the key travels separately from the record.
            tdb.x = (double)dr[NodeTableSchema.STR_X];
            tdb.z = (double)dr[NodeTableSchema.STR_Z];

            return tdb;
        }

        public override System.Data.DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            // Only the first argument is used; an empty argument list throws, and a null or
            // non-T_NODE_CS argument returns null.
            T_NODE_CS tdb = aDBdata[0] as T_NODE_CS;
            if (tdb == null)
                return null;

            // NewRow builds a detached row with _dt's columns; it is not added to _dt here.
            System.Data.DataRow dr = _dt.NewRow();
            dr[NodeTableSchema.STR_ID] = Key;
            dr[NodeTableSchema.STR_X] = tdb.x;
            dr[NodeTableSchema.STR_Z] = tdb.z;

            return dr;
        }
    }
}
