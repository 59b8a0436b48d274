/*
 * Keeps surface flux loads in one table with two tabs: an FE tab for flux on a 2D element side,
 * and a Geom tab for flux on a curve. Both tabs sit under a parent schema that is created once and
 * then shared. The DB helper reads each flux record through the load adapter and checks its object
 * type. It then sends the record to the matching tab control. For the FE tab it first loads the
 * element the record points to. Add, modify and delete calls go to the load adapter after a
 * connection check and a type check on the passed records.
 */
using System;
using System.Collections.Generic;

using System.Data;

using GTS2D_adp;
using GarbeRex.Properties;

namespace GarbeRex
{
    /// <summary>
    /// 2D Surface Flux FE 테이블 스키마
    /// </summary>
    public class FSurfaceFluxFETableSchema : PreTableSchema
    {
        /// <summary>
        /// Tab name. The parent lists this schema first, at index ID_FE = 0, and the DB helper uses
        /// that same index to pick the FE tab control.
        /// </summary>
        public const string NAME = "FE";

        /// <summary>
        /// Header strings double as DataRow column names, so the row converters must index rows
        /// with these same static fields. The localized ones are resolved once, when the type is
        /// first initialized.
        /// </summary>
        public static readonly string STR_KEY = "Key";
        public static readonly string STR_LOAD_SET = TM._LS("IDS_LOAD_SET");
        public static readonly string STR_ELEMENT = TM._LS("IDS_ELEMENT");
        public static readonly string STR_ELEM_2D_TYPE = "Element 2D Type";
        public static readonly string STR_SIDE = TM._LS("IDS_CMD_SIDE");
        public static readonly string STR_UNIFORM = TM._LS("IDS_CMD_PRESLOAD_UNIFORM");
        public static readonly string STR_PW1 = "PW1";
        public static readonly string STR_PW2 = "PW2";

        /// <summary>
        /// Builds the FE column list in display order. The per-tab CommandName is left empty.
        /// </summary>
        public FSurfaceFluxFETableSchema(PreTableSchema parent)
        {
            Name = NAME;
            CommandName = string.Empty;
            DisplayName = TM._LS("IDS_CMD_FE");

            Parent = parent;

            // PW1 and PW2 are the only columns that pass a unit tag (_FLOWLENG) as their last
            // argument. Load Set, Side and Uniform pass a factory that creates their cell control.
            Columns = new PreColumnSchema[]
            {
                new PreColumnSchema(STR_KEY, typeof(uint), false, true, false, null),

                new PreColumnSchema(STR_LOAD_SET, typeof(uint), false, false, false, 0,
                    new DelCreateCTCtrl(CTCtrlLoadSet.CreateInstance)),

                new PreColumnSchema(STR_ELEMENT, typeof(uint), false, false, false, 0),

                new PreColumnSchema(STR_ELEM_2D_TYPE, typeof(int), false, true, false, null),

                new PreColumnSchema(STR_SIDE, typeof(int), false, false, false, 0,
                    new DelCreateCTCtrl(CTCtrlSide.CreateInstance)),

                new PreColumnSchema(STR_UNIFORM, typeof(int), false, false, false, 0,
                    new DelCreateCTCtrl(CTCtrlUniform.CreateInstance)),

                new PreColumnSchema(STR_PW1, typeof(double), false, false, false, 0, gdbAdapter.D_UNITSYS._FLOWLENG),

                new PreColumnSchema(STR_PW2, typeof(double), false, false, false, 0, gdbAdapter.D_UNITSYS._FLOWLENG)
            };

            // The primary key is taken by position, so the Key column must stay first in the array
            // above.
            PrimaryKeyColumn = this.Columns[0];
        }
    }

    /// <summary>
    /// 2D Surface Flux Geom 테이블 스키마
    /// </summary>
    public class FSurfaceFluxGeomTableSchema : PreTableSchema
    {
        /// <summary>
        /// Tab name. The parent lists this schema second, at index ID_GEOM = 1.
        /// </summary>
        public const string NAME = "Geom";

        public static readonly string STR_KEY = "Key";
        public static readonly string STR_LOAD_SET = TM._LS("IDS_LOAD_SET");
        public static readonly string STR_OBJECT_TYPE = TM._LS("IDS_TB_DYNNODALLOAD_OBJTYPE");
        public static readonly string STR_ID = TM._LS("IDS_CMD_ID");
        public static readonly string STR_UNIFORM = TM._LS("IDS_CMD_PRESLOAD_UNIFORM");
        public static readonly string STR_PW1 = "PW1";
        public static readonly string STR_PW2 = "PW2";

        public FSurfaceFluxGeomTableSchema(PreTableSchema parent)
        {
            Name = NAME;
            CommandName = string.Empty;
            DisplayName = TM._LS("IDS_CMD_GEOM");

            Parent = parent;

            // Object Type defaults to V_CURV, which is the only object type the DB helper sends to
            // this tab.
            Columns = new PreColumnSchema[]
            {
                new PreColumnSchema(STR_KEY, typeof(uint), false, true, false, null),

                new PreColumnSchema(STR_LOAD_SET, typeof(uint), false, false, false, 0,
                    new DelCreateCTCtrl(CTCtrlLoadSet.CreateInstance)),

                new PreColumnSchema(STR_OBJECT_TYPE, typeof(int), true, false, false, CTCtrlElemCurvObjectType.V_CURV,
                    new DelCreateCTCtrl(CTCtrlElemCurvObjectType.CreateInstance)),

                new PreColumnSchema(STR_ID, typeof(uint), false, false, false, 0),

                new PreColumnSchema(STR_UNIFORM, typeof(int), false, false, false, 0,
                    new DelCreateCTCtrl(CTCtrlUniform.CreateInstance)),

                new PreColumnSchema(STR_PW1, typeof(double), false, false, false, 0, gdbAdapter.D_UNITSYS._FLOWLENG),

                new PreColumnSchema(STR_PW2, typeof(double), false, false, false, 0, gdbAdapter.D_UNITSYS._FLOWLENG)
            };

            PrimaryKeyColumn = this.Columns[0];
            // The Geom tab turns off adding rows directly in the grid. The FE tab leaves this
            // setting at the base default.
            AllowAddNewRow = false;
        }
    }

    /// <summary>
    /// 2D Surface Flux 테이블 스키마
    /// </summary>
    public class FSurfaceFluxTableSchema : PreTableSchema
    {
        /// <summary>
        /// The upper-cased name becomes the CommandName, so it reads "FSURFACEFLUXTABLE".
        /// </summary>
        public const string NAME = "FSurfaceFluxTable";

        /// <summary>
        /// These indices select from both InnerTableSchema and the tab-control array passed to the
        /// DB helper, so both must list FE first and Geom second.
        /// </summary>
        public static readonly int ID_FE = 0;
        public static readonly int ID_GEOM = 1;

        private static FSurfaceFluxTableSchema _instance = null;

        /// <summary>
        /// Creates the schema on the first call and returns the same object afterwards. The
        /// constructor is private, so this is the only way to get an instance.
        /// </summary>
        public static FSurfaceFluxTableSchema GetInstance()
        {
            if (_instance == null)
                _instance = new FSurfaceFluxTableSchema();

            return _instance;
        }

        private FSurfaceFluxTableSchema()
        {
            Name = NAME;
            CommandName = Name.ToUpper();
            DisplayName = TM._LS("IDS_TB_SURFACEFLUX_TABLE");

            // The order here must agree with ID_FE and ID_GEOM.
            InnerTableSchema = new PreTableSchema[]
            {
                new FSurfaceFluxFETableSchema(this),
                new FSurfaceFluxGeomTableSchema(this)
            };

            Icon = Resources.nodetable_16;
        }
        /// <summary>
        /// The base class refreshes first. Then the display name is looked up again, because the
        /// constructor set it from the language that was active at the time.
        /// </summary>
        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = TM._LS("IDS_TB_SURFACEFLUX_TABLE");
        }
    }

    /// <summary>
    /// 2D Surface Flux 테이블 DB 헬퍼
    /// </summary>
    public class FSurfaceFluxTableDBHelper : PreTableDBHelper
    {
        /// <summary>
        /// Tab controls taken from the array passed to the constructor. UpdateTable and GetDataRow
        /// compare against these to choose a tab.
        /// </summary>
        private ITabbedTableCtrl _FETable;
        private ITabbedTableCtrl _GeomTable;

        public FSurfaceFluxTableDBHelper(PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl)
            :base(tableCtrl, aTabbedCtrl)
        {
            _FETable = aTabbedCtrl[FSurfaceFluxTableSchema.ID_FE];
            _GeomTable = aTabbedCtrl[FSurfaceFluxTableSchema.ID_GEOM];
        }

        /// <summary>
        /// Command IDs that the base helper uses for add, modify (two kinds) and delete on flux
        /// records.
        /// </summary>
        protected override void InitializeD_CMD()
        {
            _D_CMD_ADD = gdbAdapter.D_CMD.FSFFL_ADD;
            _D_CMD_MFD = gdbAdapter.D_CMD.FSFFL_MFD;
            _D_CMD_MFS = gdbAdapter.D_CMD.FSFFL_MFS;
            _D_CMD_DEL = gdbAdapter.D_CMD.FSFFL_DEL;
        }

        /// <summary>
        /// Throws when the DB is not connected. The add, modify and delete methods return false in
        /// that case instead.
        /// </summary>
        protected override uint[] GetKeyList()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (!adapter.isConnectDB())
                throw new Exception("DB is not connected");

            uint[] lKeyList;
            adapter.loadAdapter.GetFSfflKeyList(out lKeyList); // 전체 데이터 Key List를 저장

            return lKeyList;
        }

        /// <summary>
        /// Returns two arrays, in ID_FE/ID_GEOM order: flux keys on the selected 2D elements, then
        /// flux keys on the selected curves. For example, two elements with one flux each and one
        /// curve with three fluxes give [[a,b],[c,d,e]]. Keys are appended as the adapter returns
        /// them, with no de-duplication.
        /// </summary>
        protected override List<uint[]> GetSelectedKeyList()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (!adapter.isConnectDB())
                throw new Exception("DB is not connected");

            uint[] lElemKey = adapter.SelectControl.GetCurSelectKeyArray(SelectType._2D_ELEM);
            uint[] lCurvKey = adapter.SelectControl.GetCurSelectKeyArray(SelectType._CURVE);

            List<uint> lFEFSfflKeyList = new List<uint>();

            foreach (uint lElemKeyValue in lElemKey)
            {
                uint[] lSelectedKey;
                adapter.loadAdapter.GetFSfflKeyListOnElem(lElemKeyValue, out lSelectedKey);
                lFEFSfflKeyList.AddRange(lSelectedKey);
            }

            /// geom정보 get
            List<uint> lCurvFSfflKeyList = new List<uint>();
            foreach (uint lCurvKeyValue in lCurvKey)
            {
                uint[] lSelectedKey;
                adapter.loadAdapter.GetFSfflKeyListOnCurv(lCurvKeyValue, out lSelectedKey);
                lCurvFSfflKeyList.AddRange(lSelectedKey);
            }

            // Index 0 holds the FE keys and index 1 the Geom keys, matching the tab indices.
            List<uint[]> lResultList = new List<uint[]>(2);
            lResultList.Add(lFEFSfflKeyList.ToArray());
            lResultList.Add(lCurvFSfflKeyList.ToArray());

            return lResultList;
        }

        /// <summary>
        /// Refreshes one grid row for a flux key. If the record cannot be read, nothing changes.
        /// V_ELEM records go to the FE tab and V_CURV records to the Geom tab; any other object
        /// type updates neither tab.
        /// </summary>
        protected override void UpdateTable(uint key, DBHelperCMD cmd)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (!adapter.isConnectDB())
                throw new Exception("DB is not connected");

            /// T_FSFFL_CS 정보 get
            gdbAdapter.T_FSFFL_CS lFSFFLCS = new gdbAdapter.T_FSFFL_CS();

            if (!adapter.loadAdapter.GetFSffl(key, lFSFFLCS))
                return;

            if (lFSFFLCS.nObjectType == CTCtrlElemCurvObjectType.V_ELEM)
            {
                /// T_ELEM_CS 정보 get
                gdbAdapter.T_ELEM_CS lELEMCS = new gdbAdapter.T_ELEM_CS();

                // The FE row also needs the element record. If the element named by nGeomID cannot
                // be read, the FE row is left as it was.
                if (!adapter.meshAdapter.GetElem(lFSFFLCS.nGeomID, lELEMCS))
                    return;

                DataRow lDataRow = _FETable.DBDataToDataRow(key, lFSFFLCS, lELEMCS);
                _FETable.Update(key, cmd, lDataRow);
            }
            else if (lFSFFLCS.nObjectType == CTCtrlElemCurvObjectType.V_CURV)
            {
                DataRow lDataRow = _GeomTable.DBDataToDataRow(key, lFSFFLCS);
                _GeomTable.Update(key, cmd, lDataRow);
            }
        }

        /// <summary>
        /// Returns null, rather than throwing, when the DB is not connected or the record is
        /// missing.
        /// </summary>
        public override DataRow GetDataRow(uint Key, ITabbedTableCtrl table)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (!adapter.isConnectDB())
                return null;

            gdbAdapter.T_FSFFL_CS lFSFFLCS = new gdbAdapter.T_FSFFL_CS();

            if (!adapter.loadAdapter.GetFSffl(Key, lFSFFLCS))
                return null;

            gdbAdapter.T_ELEM_CS lELEMCS = null;

            // Only the FE tab loads the element record. For the Geom tab the element argument
            // stays null.
            if (table == _FETable)
            {
                lELEMCS = new gdbAdapter.T_ELEM_CS();

                if (!adapter.meshAdapter.GetElem(lFSFFLCS.nGeomID, lELEMCS))
                    return null;
            }

            return table.DBDataToDataRow(Key, lFSFFLCS, lELEMCS);
        }

        /// <summary>
        /// The new key comes back from the adapter through Key. A DBData that is not a flux record
        /// gives false before anything is added.
        /// </summary>
        public override bool AddDBDataToDB(ref uint Key, object DBData)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (!adapter.isConnectDB())
                return false;

            gdbAdapter.T_FSFFL_CS lFSFFLCS = DBData as gdbAdapter.T_FSFFL_CS;

            if (lFSFFLCS == null)
                return false;


            return adapter.loadAdapter.AddFSffl(lFSFFLCS, out Key);
        }

        /// <summary>
        /// Every entry is type-checked before the adapter is called, so one non-flux entry rejects
        /// the whole batch and nothing is added. A length mismatch between the key and data arrays
        /// is rejected the same way.
        /// </summary>
        public override bool AddDBDataToDB(ref uint[] aKey, object[] aDBdata)
        {
            if (aKey.Length != aDBdata.Length)
                return false;

            gdbAdapter.T_FSFFL_CS[] lFSFFLCS = new gdbAdapter.T_FSFFL_CS[aDBdata.Length];
            for (int i = 0; i < aDBdata.Length; i++)
            {
                lFSFFLCS[i] = aDBdata[i] as gdbAdapter.T_FSFFL_CS;
                if (lFSFFLCS[i] == null)
                    return false;
            }

            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (!adapter.isConnectDB())
                return false;

            // aKey is passed by ref, so the adapter fills in the keys it assigns.
            return adapter.loadAdapter.AddFSffl(lFSFFLCS, ref aKey);
        }

        /// <summary>
        /// Modifies the stored record under Key using the passed flux record. Returns false if
        /// DBData is not a flux record or the DB is not connected.
        /// </summary>
        public override bool ModifyDBDataOnDB(uint Key, uint PreKey, object DBData)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (!adapter.isConnectDB())
                return false;

            gdbAdapter.T_FSFFL_CS lFSFFLCS = DBData as gdbAdapter.T_FSFFL_CS;

            if (lFSFFLCS == null)
                return false;

            return adapter.loadAdapter.ModifyFSffl(Key, lFSFFLCS);
        }

        /// <summary>
        /// As with batch add, one entry that is not a flux record returns false before the adapter
        /// is called.
        /// </summary>
        public override bool ModifyDBDataOnDB(uint[] aKey, uint[] aPreKey, object[] aDBData)
        {
            gdbAdapter.T_FSFFL_CS[] lFSFFLCS = new gdbAdapter.T_FSFFL_CS[aDBData.Length];
            for (int i = 0; i < aDBData.Length; i++)
            {
                lFSFFLCS[i] = aDBData[i] as gdbAdapter.T_FSFFL_CS;
                if (lFSFFLCS[i] == null)
                    return false;
            }

            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (!adapter.isConnectDB())
                return false;

            return adapter.loadAdapter.ModifyFSffl(aKey, lFSFFLCS);
        }

        /// <summary>
        /// Deletes by key through the load adapter, and returns false when there is no connection.
        /// </summary>
        public override bool DelDBDataFromDB(uint Key)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (!adapter.isConnectDB())
                return false;

            return adapter.loadAdapter.DelFSffl(Key);
        }

        /// <summary>
        /// Batch delete. All keys are handed to the adapter in one call.
        /// </summary>
        public override bool DelDBDataFromDB(uint[] aKey)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (!adapter.isConnectDB())
                return false;

            return adapter.loadAdapter.DelFSffl(aKey);
        }
    }
}
