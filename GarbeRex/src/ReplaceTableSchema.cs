/*
 * Defines the replacement table for the grid, which has three cooperating parts.
 * ReplaceTableSchema is a single shared description with five columns, keyed on Key, that does not
 * allow new rows to be added. ReplaceTableDBHelper reads, adds, modifies and deletes T_RPLC_CS
 * records through attrAdapter, and converts each record to a row through the first tabbed control.
 * ReplaceTableCtrl turns rows into records and records into rows. The Before ID column is not
 * stored in the record: it is worked out from the surface's current GMAT key each time a row is
 * built.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using MAF.UI.Forms.Grid;
using GTS2D_adp;
using gdbAdapter;
using Syncfusion.Windows.Forms.Grid;


namespace GarbeRex
{
    public class ReplaceTableSchema : PreTableSchema
    {
        /// <summary>
        /// CommandName is this value in upper case, "REPLACETABLE".
        /// </summary>
        public const string NAME = "ReplaceTable";

        public static readonly string STR_KEY = "Key";
        public static readonly string STR_BOUNDARY_SET = TM._LS("IDS_BOUNDARY_SET");
        public static readonly string STR_SURFACE_ID = TM._LS("IDS_CMD_SURFACE_ID");
        public static readonly string STR_BEFORE_ID = TM._LS("IDS_CMD_BEFORE_ID");
        public static readonly string STR_AFTER_ID = TM._LS("IDS_CMD_AFTER_ID");

        /// <summary>
        /// Created on the first GetInstance call and shared by every caller after that.
        /// </summary>
        private static ReplaceTableSchema _instance = null;

        public static ReplaceTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new ReplaceTableSchema();
            }

            return _instance;
        }

        private ReplaceTableSchema()
        {
            Name = NAME;
            CommandName = Name.ToUpper();
            DisplayName = TM._LS("IDS_SWX_CMD_REPLACEMENT_TABLE");

            // Only the boundary set column gets its own cell type, CTCtrlBndrSet; the four columns
            // after Key start with a default value of 0.
            PreColumnSchema[] cols = 
            {
                new PreColumnSchema(STR_KEY, typeof(uint), false, true, true, null),
                new PreColumnSchema(STR_BOUNDARY_SET, typeof(uint), false, false,false,0, CTCtrlBndrSet.CreateInstance),
                new PreColumnSchema(STR_SURFACE_ID, typeof(uint), true,false,false,0),
                new PreColumnSchema(STR_BEFORE_ID, typeof(uint), true, false, false, 0),
                new PreColumnSchema(STR_AFTER_ID, typeof(uint), false, false, false,0),
            };

            Columns = cols;

            // Rows are identified by the Key column, which DBDataToDataRow fills with the database
            // key.
            PrimaryKeyColumn = Columns[0];

            AllowAddNewRow = false;

            Icon = global::GarbeRex.Properties.Resources.nodetable_16;
        }

        /// <summary>
        /// Only DisplayName is re-read here; the static STR_ captions were fixed when the class
        /// loaded.
        /// </summary>
        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = TM._LS("IDS_SWX_CMD_REPLACEMENT_TABLE");
        }
    }

    public class ReplaceTableDBHelper : PreTableDBHelper
    {
        /// <summary>
        /// The row conversions and table updates go through the first tabbed control, so the
        /// constructor needs aTabbedCtrl to have at least one element.
        /// </summary>
        private ITabbedTableCtrl _Table;
        public ReplaceTableDBHelper(PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl)
            : base(tableCtrl, aTabbedCtrl)
        {
            _Table = aTabbedCtrl[0];
        }

        /// <summary>
        /// Replacement records use the GMAA group of D_CMD codes.
        /// </summary>
        protected override void InitializeD_CMD()
        {
            _D_CMD_ADD = D_CMD.GMAA_ADD;
            _D_CMD_MFD = D_CMD.GMAA_MFD;
            _D_CMD_MFS = D_CMD.GMAA_MFS;
            _D_CMD_DEL = D_CMD.GMAA_DEL;
        }

        /// <summary>
        /// Unlike the cell-type key lists, this one throws when the database is disconnected rather
        /// than returning null, and it adds no leading 0 entry.
        /// </summary>
        protected override uint[] GetKeyList()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) throw new Exception("DB is not connected");
            List<uint> aKeyList = new List<uint>();
            db.attrAdapter.GetRplcKeyList(aKeyList);
            uint[] aKeys = aKeyList.ToArray();
            return aKeys;
        }

        /// <summary>
        /// Finds the replacement records attached to the surfaces selected at present, and returns
        /// them as a single array wrapped in a one-element list.
        /// </summary>
        protected override List<uint[]> GetSelectedKeyList()
        {
            // 선택된 Surface의 존재하는 Replacement 목록을 구한다.
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) throw new Exception("DB is not connected");

            List<uint> selRplcKeyList = new List<uint>();
            uint[] selKeys = db.SelectControl.GetCurSelectKeyArray(SelectType._SURFACE);
            db.attrAdapter.GetRplcKeyBySurfKey(selKeys, selRplcKeyList);

            List<uint[]> retList = new List<uint[]>(1);
            retList.Add(selRplcKeyList.ToArray());

            return retList;
        }

        /// <summary>
        /// Reloads the record for key, converts it into a row through _Table, and passes it on with
        /// cmd so the grid row matches the database.
        /// </summary>
        protected override void UpdateTable(uint key, DBHelperCMD cmd)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) throw new Exception("DB is not connected");

            T_RPLC_CS db_data = new T_RPLC_CS();
            db.attrAdapter.GetRplc(key, db_data);
            DataRow dr = _Table.DBDataToDataRow(key, new object[] { db_data });

            _Table.Update(key, cmd, dr);

        }

        /// <summary>
        /// Returns null when the database is disconnected or no record exists for Key.
        /// </summary>
        public override DataRow GetDataRow(uint Key, ITabbedTableCtrl table)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return null;
            T_RPLC_CS db_data = new T_RPLC_CS();
            if (!db.attrAdapter.GetRplc(Key, db_data)) return null;

            return table.DBDataToDataRow(Key, new object[] { db_data });
        }

        /// <summary>
        /// Returns false if DBdata is not a T_RPLC_CS or no database is connected; otherwise Key
        /// receives the new key that AddRplc assigns.
        /// </summary>
        public override bool AddDBDataToDB(ref uint Key, Object DBdata)
        {
            T_RPLC_CS db_data = DBdata as T_RPLC_CS;
            if (db_data == null) return false;
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;
            return db.attrAdapter.AddRplc(db_data, out Key);
        }

        /// <summary>
        /// Every element is checked before the database is touched, so a length mismatch or any
        /// item of the wrong type returns false and nothing is added.
        /// </summary>
        public override bool AddDBDataToDB(ref uint[] aKey, Object[] aDBdata)
        {
            if (aKey.Length != aDBdata.Length)
                return false;

            T_RPLC_CS[] db_data = new T_RPLC_CS[aDBdata.Length];
            for (int i = 0; i < aDBdata.Length; i++)
            {
                db_data[i] = aDBdata[i] as T_RPLC_CS;
                if (db_data[i] == null) return false;
            }

            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;
            return db.attrAdapter.AddRplc(db_data, ref aKey);
        }

        public override bool ModifyDBDataOnDB(uint Key, uint PreKey, Object DBData)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;
            T_RPLC_CS db_data = DBData as T_RPLC_CS;
            if (db_data == null) return false;
            return db.attrAdapter.ModifyRplc(Key, db_data);
        }

        /// <summary>
        /// Converts the whole array first, so a single item of the wrong type stops the call before
        /// any record is changed.
        /// </summary>
        public override bool ModifyDBDataOnDB(uint[] aKey, uint[] aPreKey, Object[] aDBData)
        {
            T_RPLC_CS[] db_data = new T_RPLC_CS[aDBData.Length];
            for (int i = 0; i < aDBData.Length; i++)
            {
                db_data[i] = aDBData[i] as T_RPLC_CS;
                if (db_data[i] == null) return false;
            }

            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;
            return db.attrAdapter.ModifyRplc(aKey, db_data);
        }

        public override bool DelDBDataFromDB(uint Key)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;
            return db.attrAdapter.DelRplc(Key);
        }

        public override bool DelDBDataFromDB(uint[] aKey)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;
            return db.attrAdapter.DelRplc(aKey);
        }
    }

    public class ReplaceTableCtrl : TabbedPreTableCtrl
    {
        public ReplaceTableCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        {
        }

        /// <summary>
        /// Only the boundary set, surface and after ID columns go into the record; Key and Before
        /// ID are not written back. Each cast needs the cell to hold a boxed uint, so an empty cell
        /// throws.
        /// </summary>
        protected override Object DataRowToDBdata(DataRow dr)
        {
            T_RPLC_CS db_data = new T_RPLC_CS();
            db_data.BsetK = (uint)dr[ReplaceTableSchema.STR_BOUNDARY_SET];
            db_data.SurfK = (uint)dr[ReplaceTableSchema.STR_SURFACE_ID];
            db_data.GmatK = (uint)dr[ReplaceTableSchema.STR_AFTER_ID];

            return db_data;
        }

        public override DataRow DBDataToDataRow(uint Key, params Object[] aDBdata)
        {

            T_RPLC_CS db_data = aDBdata[0] as T_RPLC_CS;
            if (db_data == null) return null;
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return null;
            // The before value is the GMAT key currently on the surface, read when the row is
            // built, so it follows later changes to the surface rather than any value saved in the
            // record.
            uint pre_gmatK = db.attrAdapter.GetGmatKOnSurf(db_data.SurfK);

            DataRow dr = _dt.NewRow();
            dr[ReplaceTableSchema.STR_KEY] = Key;
            dr[ReplaceTableSchema.STR_BOUNDARY_SET] = db_data.BsetK;
            dr[ReplaceTableSchema.STR_SURFACE_ID] = db_data.SurfK;
            dr[ReplaceTableSchema.STR_BEFORE_ID] = pre_gmatK;
            dr[ReplaceTableSchema.STR_AFTER_ID] = db_data.GmatK;

            return dr;
        }
    }
}
