/*
 * Supports the initial stress table with three pieces: a schema, a database helper, and the FE tab
 * control. The schema defines one FE tab with load set, element, four stress components, two flags
 * and a function key. The helper goes through DBAdapter.GetDocPoint().loadAdapter to list, read,
 * add, modify and delete records by uint key; the key and table readers throw when no database is
 * connected, while the other methods return null or false. Records go through GetInst and
 * DBDataToDataRow into the tab, and edits return through DataRowToDBdata to AddInst or ModifyInst.
 */
using System;
using System.Linq;
using System.Data;
using Syncfusion.Windows.Forms.Grid;

using GTS2D_adp;
using gdbAdapter;
using MAF.UI.Forms.Grid;
using GarbeRex.Properties;

namespace GarbeRex
{
    public class InitialStressFETableSchema : PreTableSchema
    {
        #region STATIC FIELD AND PROPERTY
        public const string NAME = "FE";

        public static readonly string STR_KEY = "Key";
        public static readonly string STR_LOAD_SET = TM._LS("IDS_LOAD_SET");
        public static readonly string STR_ELEMENT = TM._LS("IDS_ELEMENT");
        /// <summary>
        /// The stress column names are fixed, not localized; both conversion methods in
        /// InitialStressTableFECtrl index rows by these names.
        /// </summary>
        public static readonly string STR_SIG_XX = "Sig-XX";
        public static readonly string STR_SIG_YY = "Sig-YY";
        public static readonly string STR_SIG_ZZ = "Sig-ZZ";
        /// <summary>
        /// This column is read from and written to T_INST_CS.dTaux.
        /// </summary>
        public static readonly string STR_SIG_XZ = "Sig-XZ";
        public static readonly string STR_NODAL_LOAD = TM._LS("IDS_CMD_EQ_NODE_LOAD");
        public static readonly string STR_SELF_WEIGHT = TM._LS("IDS_CMD_CONSIDER_SELF_WEIGHT");
        public static readonly string STR_FUNCTION = TM._LS("IDS_SWX_COMM_FUNCTION_BASE");
        #endregion STATIC
        public InitialStressFETableSchema(PreTableSchema parent)
            : base()
        {
            Name = NAME;
            CommandName = string.Empty;
            DisplayName = TM._LS("IDS_CMD_FE");
            Parent = parent;

            // The stress columns are doubles tagged with the stress unit; the two flags are check
            // boxes that default to false, and the function column holds a uint key edited through
            // CTCtrlFunc.
            Columns = new PreColumnSchema[]{
                new PreColumnSchema(STR_KEY, typeof(uint), false, true, false, null),
                new PreColumnSchema(STR_LOAD_SET, typeof(uint), false, false, false, 0U, CTCtrlLoadSet.CreateInstance),
                new PreColumnSchema(STR_ELEMENT, typeof(uint), false, false, false, 0U),
                new PreColumnSchema(STR_SIG_XX, typeof(double), false, false, false, 0.0, D_UNITSYS._STRESS),
                new PreColumnSchema(STR_SIG_YY, typeof(double), false, false, false, 0.0, D_UNITSYS._STRESS),
                new PreColumnSchema(STR_SIG_ZZ, typeof(double), false, false, false, 0.0, D_UNITSYS._STRESS),
                new PreColumnSchema(STR_SIG_XZ, typeof(double), false, false, false, 0.0, D_UNITSYS._STRESS),

                new PreColumnSchema(STR_NODAL_LOAD, typeof(bool), false, false, false, false, CTCtrlCheckBox.CreateInstance),
                new PreColumnSchema(STR_SELF_WEIGHT, typeof(bool), false, false, false, false, CTCtrlCheckBox.CreateInstance),
                new PreColumnSchema(STR_FUNCTION, typeof(uint), false, false, false, 0U, CTCtrlFunc.CreateInstance),
            };

            // Key must stay first, because the primary key is taken by index.
            PrimaryKeyColumn = Columns[0];
        }
    }
    public class InitialStressTableSchema : PreTableSchema
    {
        #region Singleton
        public const string NAME = "InitialStressTable";

        private static InitialStressTableSchema _instance = null;
        public static InitialStressTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new InitialStressTableSchema();
            }

            return _instance;
        }
        #endregion Singleton

        #region STATIC FIELD AND PROPERTY
        /// <summary>
        /// Index of the only inner tab; InitialStressTableDBHelper uses it to pick its tab control
        /// from aTabbedCtrl.
        /// </summary>
        public static readonly int ID_FE = 0;
        #endregion STATIC FIELD AND PROPERTY

        private InitialStressTableSchema() : base()
        {
            Name = NAME;
            CommandName = Name.ToUpper();
            DisplayName = TM._LS("IDS_TB_INITSTRESS_TABLE");

            InnerTableSchema = new PreTableSchema[] { new InitialStressFETableSchema(this) };

            Icon = Resources.nodetable_16;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();

            DisplayName = TM._LS("IDS_TB_INITSTRESS_TABLE");
        }
    }
    public class InitialStressTableDBHelper : PreTableDBHelper
    {
        /// <summary>
        /// The FE tab control, taken from aTabbedCtrl when the helper is built; UpdateTable
        /// converts and updates rows through it.
        /// </summary>
        private ITabbedTableCtrl _FETable;

        public InitialStressTableDBHelper(PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl)
            : base(tableCtrl, aTabbedCtrl)
        {
            // aTabbedCtrl must hold at least ID_FE + 1 entries, or this indexing throws.
            _FETable = aTabbedCtrl[InitialStressTableSchema.ID_FE];
        }

        protected override void InitializeD_CMD()
        {
            // Assigns the INST commands to the add, MFD, MFS and delete slots used by the base
            // helper.
            _D_CMD_ADD = D_CMD.INST_ADD;
            _D_CMD_MFD = D_CMD.INST_MFD;
            _D_CMD_MFS = D_CMD.INST_MFS;
            _D_CMD_DEL = D_CMD.INST_DEL;
        }

        protected override UInt32[] GetKeyList()
        {
            DBAdapter db = DBAdapter.GetDocPoint();

            if (!db.isConnectDB())
            {
                // Listing throws when no database is connected, while the add, modify and delete
                // methods below return false instead.
                throw new Exception("DB is not connected");
            }

            uint[] Keys;

            db.loadAdapter.GetInstKeyList(out Keys);

            return Keys;
        }

        /// <summary>
        /// Collects the instance keys on every selected element and concatenates them into a single
        /// array. For example, elements holding keys {10, 11} and {12} give [[10, 11, 12]]. An
        /// empty selection array gives a list with one empty array.
        /// </summary>
        protected override System.Collections.Generic.List<uint[]> GetSelectedKeyList()
        {
            DBAdapter db = DBAdapter.GetDocPoint();

            if (!db.isConnectDB())
            {
                throw new Exception("DB is not connected");
            }

            UInt32[] SelectedKeys = db.SelectControl.GetCurSelectKeyArray(SelectType._ELEMENT);

            System.Collections.Generic.List<uint> KeyList = new System.Collections.Generic.List<uint>();

            foreach (uint eachKey in SelectedKeys)
            {
                uint[] tmpKeys;

                db.loadAdapter.GetInstKeyListOnElem(eachKey, out tmpKeys);

                KeyList.AddRange(tmpKeys);
            }

            System.Collections.Generic.List<uint[]> result = new System.Collections.Generic.List<uint[]>(1);
            result.Add(KeyList.ToArray());

            return result;
        }

        /// <summary>
        /// Reloads the record for key from the database and passes the converted row to the FE
        /// tab's Update together with cmd.
        /// </summary>
        protected override void UpdateTable(uint key, DBHelperCMD cmd)
        {
            DBAdapter db = DBAdapter.GetDocPoint();

            if (!db.isConnectDB())
            {
                throw new Exception("DB is not connected");
            }

            T_INST_CS dbData = new T_INST_CS();
            db.loadAdapter.GetInst(key, dbData);

            System.Data.DataRow dr = _FETable.DBDataToDataRow(key, dbData);
            _FETable.Update(key, cmd, dr);
        }

        /// <summary>
        /// Returns null when no database is connected or GetInst fails; the conversion uses the
        /// table passed in, not _FETable.
        /// </summary>
        public override System.Data.DataRow GetDataRow(uint Key, ITabbedTableCtrl table)
        {
            DBAdapter db = DBAdapter.GetDocPoint();

            if (!db.isConnectDB())
            {
                return null;
            }

            T_INST_CS dbData = new T_INST_CS();
            if (!db.loadAdapter.GetInst(Key, dbData))
            {
                return null;
            }

            return table.DBDataToDataRow(Key, dbData);
        }

        /// <summary>
        /// On success AddInst writes the new record key into Key; the method returns false if no
        /// database is connected or DBData is not a T_INST_CS.
        /// </summary>
        public override bool AddDBDataToDB(ref uint Key, object DBData)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
            {
                return false;
            }

            T_INST_CS data = DBData as T_INST_CS;
            if (data == null)
            {
                return false;
            }

            return db.loadAdapter.AddInst(data, out Key);
        }

        public override bool AddDBDataToDB(ref uint[] aKey, object[] aDBdata)
        {
            // A length mismatch returns false before anything is converted or written.
            if (aKey.Length != aDBdata.Length)
            {
                return false;
            }

            T_INST_CS[] aData = new T_INST_CS[aDBdata.Length];
            // Every element is converted before the database is touched, so one wrong-typed
            // element cancels the whole batch without any write.
            for (int i = 0; i < aDBdata.Length; i++)
            {
                aData[i] = aDBdata[i] as T_INST_CS;

                if (aData[i] == null)
                {
                    return false;
                }
            }

            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
            {
                return false;
            }

            // aKey is passed by ref so that AddInst can fill in the new keys.
            return db.loadAdapter.AddInst(aData, ref aKey);
        }

        /// <summary>
        /// Overwrites the record at Key with data; returns false if no database is connected or
        /// DBData is not a T_INST_CS.
        /// </summary>
        public override bool ModifyDBDataOnDB(uint Key, uint PreKey, object DBData)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
            {
                return false;
            }

            T_INST_CS data = DBData as T_INST_CS;
            if (data == null)
            {
                return false;
            }

            return db.loadAdapter.ModifyInst(Key, data);
        }

        public override bool ModifyDBDataOnDB(uint[] aKey, uint[] aPreKey, object[] aDBData)
        {
            // As with the batch add, any element that is not a T_INST_CS aborts the call before
            // the database is reached.
            T_INST_CS[] aData = new T_INST_CS[aDBData.Length];
            for (int i = 0; i < aDBData.Length; i++)
            {
                aData[i] = aDBData[i] as T_INST_CS;

                if (aData[i] == null)
                {
                    return false;
                }
            }

            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
            {
                return false;
            }

            return db.loadAdapter.ModifyInst(aKey, aData);
        }

        /// <summary>
        /// Returns false when no database is connected; otherwise returns the result of DelInst.
        /// </summary>
        public override bool DelDBDataFromDB(uint Key)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
            {
                return false;
            }

            return db.loadAdapter.DelInst(Key);
        }

        /// <summary>
        /// Batch form of the single-key delete above, with the same result when no database is
        /// connected.
        /// </summary>
        public override bool DelDBDataFromDB(uint[] aKey)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
            {
                return false;
            }

            return db.loadAdapter.DelInst(aKey);
        }
    }
    /// <summary>
    /// Grid tab for finite-element initial stress rows; it converts rows to and from T_INST_CS and
    /// ties the self-weight flag to the nodal-load flag.
    /// </summary>
    public class InitialStressTableFECtrl : TabbedPreTableCtrl
    {
        public InitialStressTableFECtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        {

        }

        protected override void InitializeStyle()
        {
            base.InitializeStyle();

            // The two check-box columns are widened to 100 and 80 after the base style is applied,
            // so their longer localized headings fit.
            GridManager.GetGridModel().ColWidths[NameToModelColIndex(InitialStressFETableSchema.STR_NODAL_LOAD)] = 100;
            GridManager.GetGridModel().ColWidths[NameToModelColIndex(InitialStressFETableSchema.STR_SELF_WEIGHT)] = 80;
        }

        /// <summary>
        /// Each cell is unboxed as the type its schema column declares (uint, double or bool); a
        /// cell holding any other type throws InvalidCastException. Key is not copied, because
        /// callers pass it separately to the add and modify methods.
        /// </summary>
        protected override object DataRowToDBdata(DataRow dr)
        {
            T_INST_CS dbData = new T_INST_CS();

            dbData.LsetK = (uint)dr[InitialStressFETableSchema.STR_LOAD_SET];
            dbData.ElemK = (uint)dr[InitialStressFETableSchema.STR_ELEMENT];

            dbData.dSigx = (double)dr[InitialStressFETableSchema.STR_SIG_XX];
            dbData.dSigy = (double)dr[InitialStressFETableSchema.STR_SIG_YY];
            dbData.dSigz = (double)dr[InitialStressFETableSchema.STR_SIG_ZZ];
            dbData.dTaux = (double)dr[InitialStressFETableSchema.STR_SIG_XZ];

            dbData.bEqNodalForce = (bool)dr[InitialStressFETableSchema.STR_NODAL_LOAD];
            dbData.bSelfWeight = (bool)dr[InitialStressFETableSchema.STR_SELF_WEIGHT];
            dbData.BaseFuncK = (uint)dr[InitialStressFETableSchema.STR_FUNCTION];

            return dbData;
        }

        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {

            // Only the first argument is used; anything other than a T_INST_CS returns null.
            T_INST_CS dbData = aDBdata[0] as T_INST_CS;

            if (dbData == null)
            {
                return null;
            }

            // The row comes from _dt.NewRow but is not added here; the caller decides what to do
            // with it.
            DataRow dr = _dt.NewRow();

            dr[InitialStressFETableSchema.STR_KEY] = Key;
            dr[InitialStressFETableSchema.STR_LOAD_SET] = dbData.LsetK;
            dr[InitialStressFETableSchema.STR_ELEMENT] = dbData.ElemK;

            dr[InitialStressFETableSchema.STR_SIG_XX] = dbData.dSigx;
            dr[InitialStressFETableSchema.STR_SIG_YY] = dbData.dSigy;
            dr[InitialStressFETableSchema.STR_SIG_ZZ] = dbData.dSigz;
            dr[InitialStressFETableSchema.STR_SIG_XZ] = dbData.dTaux;

            dr[InitialStressFETableSchema.STR_NODAL_LOAD] = dbData.bEqNodalForce;
            dr[InitialStressFETableSchema.STR_SELF_WEIGHT] = dbData.bSelfWeight;
            dr[InitialStressFETableSchema.STR_FUNCTION] = dbData.BaseFuncK;

            return dr;
        }

        /// <summary>
        /// Keeps self weight on only when nodal load is on. Clearing nodal load also clears self
        /// weight. Ticking self weight while nodal load is off sets it back to false; for example,
        /// a row with nodal load false whose self-weight box is ticked ends with both false.
        /// </summary>
        protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            if (colIndex == NameToModelColIndex(InitialStressFETableSchema.STR_NODAL_LOAD))
            {
                if (!(bool)dataValue)
                {
                    GridManager.SetDataValue(rowIndex, InitialStressFETableSchema.STR_SELF_WEIGHT, false);
                }

                // Redraws so a self-weight value cleared on the same row appears at once.
                GridManager.Refresh();
            }
            else if (colIndex == NameToModelColIndex(InitialStressFETableSchema.STR_SELF_WEIGHT))
            {
                // Reads the current nodal-load value of the same row to decide whether the new
                // self-weight value may stay.
                bool bNodalLoad = (bool)GridManager.GetDataValue(rowIndex, InitialStressFETableSchema.STR_NODAL_LOAD);

                if (!bNodalLoad && (bool)dataValue)
                {
                    GridManager.SetDataValue(rowIndex, InitialStressFETableSchema.STR_SELF_WEIGHT, false);
                }

                GridManager.Refresh();
            }
        }
    }
}
