/*
 * Moves nodal mass records between the database and two grid tabs. The FE tab holds masses on
 * nodes, and the Geom tab holds masses on curves or surfaces. The DB helper gathers keys from the
 * current selection, reads each record and routes it by object type. The tab controls convert
 * between grid rows and T_NMAS_CS records. The FE control always writes the node object type. The
 * Geom control takes the object type from the row, so curve and surface records keep their type.
 */
using System;
using System.Collections.Generic;

using System.Data;

using GTS2D_adp;
using GarbeRex.Properties;

namespace GarbeRex
{
    /// <summary>
    /// 절점 질량 테이블 DB 헬퍼
    /// </summary>
    public class NodalMassTableDBHelper : PreTableDBHelper
    {
        /// <summary>
        /// Tab controls picked by the NodalMassTableSchema indices. Routing and lookups compare
        /// against them.
        /// </summary>
        private ITabbedTableCtrl _FETable;
        private ITabbedTableCtrl _GeomTable;

        public NodalMassTableDBHelper(PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl)
            : base(tableCtrl, aTabbedCtrl)
        {
            _FETable = aTabbedCtrl[NodalMassTableSchema.ID_FE];
            _GeomTable = aTabbedCtrl[NodalMassTableSchema.ID_GEOM];
        }

        /// <summary>
        /// Command IDs that the base helper uses for add, modify (two kinds) and delete on nodal
        /// masses.
        /// </summary>
        protected override void InitializeD_CMD()
        {
            _D_CMD_ADD = gdbAdapter.D_CMD.NMAS_ADD;
            _D_CMD_MFD = gdbAdapter.D_CMD.NMAS_MFD;
            _D_CMD_MFS = gdbAdapter.D_CMD.NMAS_MFS;
            _D_CMD_DEL = gdbAdapter.D_CMD.NMAS_DEL;
        }

        /// <summary>
        /// Throws when the DB is not connected. The add, modify and delete methods return false
        /// instead.
        /// </summary>
        protected override uint[] GetKeyList()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (!adapter.isConnectDB())
                throw new Exception("DB is not connected");

            uint[] lKeyList;
            adapter.loadAdapter.GetNmasKeyList(out lKeyList); // 전체 데이터 Key List를 저장

            return lKeyList;
        }

        /// <summary>
        /// Returns [FE keys, Geom keys]. The FE keys come from the selected points. The Geom keys
        /// are the keys on the selected curves followed by those on the selected surfaces. For
        /// example, a point with k1, a curve with k2 and k3, and a surface with k4 give
        /// [[k1],[k2,k3,k4]].
        /// </summary>
        protected override List<uint[]> GetSelectedKeyList()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (!adapter.isConnectDB())
                throw new Exception("DB is not connected");

            uint[] lNodeKey = adapter.SelectControl.GetCurSelectKeyArray(SelectType._POINT);
            uint[] lCurvKey = adapter.SelectControl.GetCurSelectKeyArray(SelectType._CURVE);
            uint[] lSurfKey = adapter.SelectControl.GetCurSelectKeyArray(SelectType._SURFACE);

            List<uint> lFENMASKeyList = new List<uint>();
            foreach (uint lNodeKeyValue in lNodeKey)
            {
                uint[] lSelectedKey;
                adapter.loadAdapter.GetNmasKeyListOnNode(lNodeKeyValue, out lSelectedKey);
                lFENMASKeyList.AddRange(lSelectedKey);
            }

            /// geom정보 get
            List<uint> lCurvNMASKeyList = new List<uint>();
            foreach (uint lCurvKeyValue in lCurvKey)
            {
                uint[] lSelectedKey;
                adapter.loadAdapter.GetNmasKeyListOnCurv(lCurvKeyValue, out lSelectedKey);
                lCurvNMASKeyList.AddRange(lSelectedKey);
            }

            List<uint> lSurfNMASKeyList = new List<uint>();
            foreach (uint lSurfKeyValue in lSurfKey)
            {
                uint[] lSelectedKey;
                adapter.loadAdapter.GetNmasKeyListOnSurf(lSurfKeyValue, out lSelectedKey);
                lSurfNMASKeyList.AddRange(lSelectedKey);
            }

            // Sized up front to hold both the curve and surface key lists.
            List<uint> lSelectedGeomKeyList = new List<uint>(lCurvNMASKeyList.Count + lSurfNMASKeyList.Count);

            lSelectedGeomKeyList.AddRange(lCurvNMASKeyList);
            lSelectedGeomKeyList.AddRange(lSurfNMASKeyList);

            List<uint[]> lResultList = new List<uint[]>(2);
            lResultList.Add(lFENMASKeyList.ToArray());
            lResultList.Add(lSelectedGeomKeyList.ToArray());

            return lResultList;
        }

        /// <summary>
        /// Sends a node record to the FE tab, and a curve or surface record to the Geom tab. Any
        /// other object type updates neither tab.
        /// </summary>
        protected override void UpdateTable(uint key, DBHelperCMD cmd)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (!adapter.isConnectDB())
                throw new Exception("DB is not connected");

            /// FE NMAS정보 get
            gdbAdapter.T_NMAS_CS lNMAS_CS = new gdbAdapter.T_NMAS_CS();

            adapter.loadAdapter.GetNmas(key, lNMAS_CS);

            if (lNMAS_CS.nObjectType == CTCtrlNodeCurvSurfObjectType.V_NODE)
            {
                DataRow lDataRow = _FETable.DBDataToDataRow(key, lNMAS_CS);
                _FETable.Update(key, cmd, lDataRow);
            }
            else if (lNMAS_CS.nObjectType == CTCtrlNodeCurvSurfObjectType.V_CURV ||
                     lNMAS_CS.nObjectType == CTCtrlNodeCurvSurfObjectType.V_SURF)
            {
                DataRow lDataRow = _GeomTable.DBDataToDataRow(key, lNMAS_CS);
                _GeomTable.Update(key, cmd, lDataRow);
            }
        }

        /// <summary>
        /// Unlike the flux helper, no extra record is needed, so the same mass record goes to
        /// whichever tab control is given. Returns null when there is no connection or the record
        /// is missing.
        /// </summary>
        public override DataRow GetDataRow(uint Key, ITabbedTableCtrl table)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (!adapter.isConnectDB())
                return null;

            gdbAdapter.T_NMAS_CS lNMAS_CS = new gdbAdapter.T_NMAS_CS();

            if (!adapter.loadAdapter.GetNmas(Key, lNMAS_CS))
                return null;

            return table.DBDataToDataRow(Key, lNMAS_CS);
        }

        /// <summary>
        /// The assigned key comes back through Key. Returns false for a non-mass DBData or no
        /// connection.
        /// </summary>
        public override bool AddDBDataToDB(ref uint Key, object DBData)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (!adapter.isConnectDB())
                return false;

            gdbAdapter.T_NMAS_CS lNMAS_CS = DBData as gdbAdapter.T_NMAS_CS;

            if (lNMAS_CS == null)
                return false;


            return adapter.loadAdapter.AddNmas(lNMAS_CS, out Key);
        }

        /// <summary>
        /// Checks array lengths and every entry's type before connecting. One bad entry rejects the
        /// batch and adds nothing.
        /// </summary>
        public override bool AddDBDataToDB(ref uint[] aKey, object[] aDBdata)
        {
            if (aKey.Length != aDBdata.Length)
                return false;

            gdbAdapter.T_NMAS_CS[] lNMAS_CS = new gdbAdapter.T_NMAS_CS[aDBdata.Length];
            for (int i = 0; i < aDBdata.Length; i++)
            {
                lNMAS_CS[i] = aDBdata[i] as gdbAdapter.T_NMAS_CS;
                if (lNMAS_CS[i] == null)
                    return false;
            }

            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (!adapter.isConnectDB())
                return false;

            return adapter.loadAdapter.AddNmas(lNMAS_CS, ref aKey);
        }

        /// <summary>
        /// Writes the passed mass record over the one stored under Key.
        /// </summary>
        public override bool ModifyDBDataOnDB(uint Key, uint PreKey, object DBData)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (!adapter.isConnectDB())
                return false;

            gdbAdapter.T_NMAS_CS lNMAS_CS = DBData as gdbAdapter.T_NMAS_CS;

            if (lNMAS_CS == null)
                return false;

            return adapter.loadAdapter.ModifyNmas(Key, lNMAS_CS);
        }

        /// <summary>
        /// One entry that is not a mass record returns false before any record is modified.
        /// </summary>
        public override bool ModifyDBDataOnDB(uint[] aKey, uint[] aPreKey, object[] aDBData)
        {
            gdbAdapter.T_NMAS_CS[] lNMAS_CS = new gdbAdapter.T_NMAS_CS[aDBData.Length];
            for (int i = 0; i < aDBData.Length; i++)
            {
                lNMAS_CS[i] = aDBData[i] as gdbAdapter.T_NMAS_CS;
                if (lNMAS_CS[i] == null)
                    return false;
            }

            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (!adapter.isConnectDB())
                return false;

            return adapter.loadAdapter.ModifyNmas(aKey, lNMAS_CS);
        }

        /// <summary>
        /// Deletes by key, and returns false when there is no connection.
        /// </summary>
        public override bool DelDBDataFromDB(uint Key)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (!adapter.isConnectDB())
                return false;

            return adapter.loadAdapter.DelNmas(Key);
        }

        /// <summary>
        /// Batch delete. All keys are handed to the adapter in one call.
        /// </summary>
        public override bool DelDBDataFromDB(uint[] aKey)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (!adapter.isConnectDB())
                return false;

            return adapter.loadAdapter.DelNmas(aKey);
        }
    }

    /// <summary>
    /// NodalMassTableFECtrl의 요약 설명입니다.
    /// </summary>
    public class NodalMassTableFECtrl : TabbedPreTableCtrl
    {
        /// <summary>
        /// Grid tab for masses on nodes. All row and record work is in the two converters below.
        /// </summary>
        public NodalMassTableFECtrl(PreTableCtrl tableCtrl, PreTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        { }

        /// <summary>
        /// Builds a new record from a grid row. The object type is fixed to the node type rather
        /// than read from the row. The Key cell is not copied, because the key travels separately.
        /// Each cell is unboxed directly, so it must hold exactly a uint or a double as the schema
        /// declares; DBNull or another type throws InvalidCastException.
        /// </summary>
        protected override object DataRowToDBdata(DataRow dr)
        {
            gdbAdapter.T_NMAS_CS lNMAS_CS = new gdbAdapter.T_NMAS_CS();

            lNMAS_CS.LsetK = (uint)dr[NodalMassFETableSchema.STR_LOAD_SET];
            lNMAS_CS.nObjectType = CTCtrlNodeCurvObjectType.V_NODE;
            lNMAS_CS.nGeomID = (uint)dr[NodalMassFETableSchema.STR_NODE];
            lNMAS_CS.dMX = (double)dr[NodalMassFETableSchema.STR_MX];
            lNMAS_CS.dMZ = (double)dr[NodalMassFETableSchema.STR_MZ];
            lNMAS_CS.dRMY = (double)dr[NodalMassFETableSchema.STR_RMY];
            lNMAS_CS.BaseFuncK = (uint)dr[NodalMassFETableSchema.STR_FUNCTION];

            return lNMAS_CS;
        }

        /// <summary>
        /// Only the first params argument is used. If it is not a mass record, the method returns
        /// null instead of a row. Object Type has no column on this tab, so it is not written.
        /// </summary>
        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            gdbAdapter.T_NMAS_CS lNMAS_CS = aDBdata[0] as gdbAdapter.T_NMAS_CS;

            if (lNMAS_CS == null)
                return null;

            DataRow newDataRow = _dt.NewRow();

            newDataRow[NodalMassFETableSchema.STR_KEY] = Key;
            newDataRow[NodalMassFETableSchema.STR_LOAD_SET] = lNMAS_CS.LsetK;
            newDataRow[NodalMassFETableSchema.STR_NODE] = lNMAS_CS.nGeomID;
            newDataRow[NodalMassFETableSchema.STR_MX] = lNMAS_CS.dMX;
            newDataRow[NodalMassFETableSchema.STR_MZ] = lNMAS_CS.dMZ;
            newDataRow[NodalMassFETableSchema.STR_RMY] = lNMAS_CS.dRMY;
            newDataRow[NodalMassFETableSchema.STR_FUNCTION] = lNMAS_CS.BaseFuncK;

            return newDataRow;
        }
    }

    /// <summary>
    /// NodalMassTableGeomCtrl의 요약 설명입니다.
    /// </summary>
    public class NodalMassTableGeomCtrl : TabbedPreTableCtrl
    {
        /// <summary>
        /// Grid tab for masses on curves or surfaces. Unlike the FE tab, it shows the object type.
        /// </summary>
        public NodalMassTableGeomCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        { }

        /// <summary>
        /// Same mapping as the FE tab, but the object type is read from the row's Object Type cell.
        /// This keeps curve and surface records apart when they are saved.
        /// </summary>
        protected override object DataRowToDBdata(DataRow dr)
        {
            gdbAdapter.T_NMAS_CS lNMAS_CS = new gdbAdapter.T_NMAS_CS();

            lNMAS_CS.LsetK = (uint)dr[NodalMassGeomTableSchema.STR_LOAD_SET];
            lNMAS_CS.nObjectType = (int)dr[NodalMassGeomTableSchema.STR_OBJECT_TYPE];
            lNMAS_CS.nGeomID = (uint)dr[NodalMassGeomTableSchema.STR_ID];
            lNMAS_CS.dMX = (double)dr[NodalMassGeomTableSchema.STR_MX];
            lNMAS_CS.dMZ = (double)dr[NodalMassGeomTableSchema.STR_MZ];
            lNMAS_CS.dRMY = (double)dr[NodalMassGeomTableSchema.STR_RMY];
            lNMAS_CS.BaseFuncK = (uint)dr[NodalMassGeomTableSchema.STR_FUNCTION];

            return lNMAS_CS;
        }

        /// <summary>
        /// Mirrors DataRowToDBdata, and also writes the object type back into its column so curve
        /// and surface rows can be told apart.
        /// </summary>
        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            gdbAdapter.T_NMAS_CS lNMAS_CS = aDBdata[0] as gdbAdapter.T_NMAS_CS;

            if (lNMAS_CS == null)
                return null;

            DataRow newDataRow = _dt.NewRow();

            newDataRow[NodalMassGeomTableSchema.STR_KEY] = Key;
            newDataRow[NodalMassGeomTableSchema.STR_LOAD_SET] = lNMAS_CS.LsetK;
            newDataRow[NodalMassGeomTableSchema.STR_OBJECT_TYPE] = lNMAS_CS.nObjectType;
            newDataRow[NodalMassGeomTableSchema.STR_ID] = lNMAS_CS.nGeomID;
            newDataRow[NodalMassGeomTableSchema.STR_MX] = lNMAS_CS.dMX;
            newDataRow[NodalMassGeomTableSchema.STR_MZ] = lNMAS_CS.dMZ;
            newDataRow[NodalMassGeomTableSchema.STR_RMY] = lNMAS_CS.dRMY;
            newDataRow[NodalMassGeomTableSchema.STR_FUNCTION] = lNMAS_CS.BaseFuncK;

            return newDataRow;
        }
    }
}
