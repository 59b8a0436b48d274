/*
 * Connects the supports table to the document database. Support records are read through the
 * boundary adapter and routed to the node tab or the curve tab by their object type, and adds,
 * modifies and deletes are written back. Every database call first fetches the document's
 * DBAdapter and checks the connection. The key queries and UpdateTable throw when it is down,
 * while the row read and the add, modify and delete methods return null or false. The constructor
 * takes both tab controls from the array by schema index, and InitializeD_CMD fills the inherited
 * command fields with support-specific codes.
 */
using System;
using System.Data;
using System.Collections.Generic;

using gdbAdapter;
using GTS2D_adp;

namespace GarbeRex
{
    /// <summary>
    /// Schema-Database helper.
    /// </summary>
    public class SupportsTableDBHelper : PreTableDBHelper
    {
        /// <summary>
        /// Tab for supports on nodes; UpdateTable sends records whose object type is V_NODE here.
        /// </summary>
        private ITabbedTableCtrl _FETable;
        /// <summary>
        /// Tab for supports on curves; UpdateTable sends records whose object type is V_CURV here.
        /// </summary>
        private ITabbedTableCtrl _GeomTable;

        #region Contructors
        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="tableCtrl"></param>
        /// <param name="aTabbedCtrl"></param>
        public SupportsTableDBHelper(PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl)
            : base(tableCtrl, aTabbedCtrl)
        {
            // The array must have entries at both schema indices, or indexing throws here.
            _FETable = aTabbedCtrl[SupportsTableSchema.ID_FE];
            _GeomTable = aTabbedCtrl[SupportsTableSchema.ID_GEOM];
        }
        #endregion Contructors

        #region Initialize
        protected override void InitializeD_CMD()
        {
            // Fills the inherited command fields with the support variants of add, the two modify
            // codes and delete.
            _D_CMD_ADD = gdbAdapter.D_CMD.SPPT_ADD;
            _D_CMD_MFD = gdbAdapter.D_CMD.SPPT_MFD;
            _D_CMD_MFS = gdbAdapter.D_CMD.SPPT_MFS;
            _D_CMD_DEL = gdbAdapter.D_CMD.SPPT_DEL;
        }
        #endregion Initialize

        protected override uint[] GetKeyList()
        {
            DBAdapter pDB = DBAdapter.GetDocPoint();
            if (pDB.isConnectDB() == false)
            {
                throw new Exception("DB is not connected");
            }

            //## SpptKeyList 가져오기
            uint[] _key;
            // The adapter fills the key array through the out parameter, and that array is
            // returned as is.
            pDB.bndrAdapter.GetSpptKeyList(out _key);
            return _key;
        }

        protected override List<uint[]> GetSelectedKeyList()
        {
            DBAdapter pDB = DBAdapter.GetDocPoint();
            if (pDB.isConnectDB() == false)
            {
                throw new Exception("DB is not connected");
            }

            // Select System으로부터 선택된 Node/Line 배열 정보 가져옴.
            uint[] aNodeSelect = pDB.SelectControl.GetCurSelectKeyArray(SelectType._NODE);
            uint[] aCurvSelect = pDB.SelectControl.GetCurSelectKeyArray(SelectType._CURVE);

            // The result always has exactly two entries in fixed order: index 0 holds supports
            // found on selected nodes, index 1 those on selected curves, and either may be empty.
            List<uint[]> keyList = new List<uint[]>();

            //Node+Curve Key 배열
            List<uint> aNodeBoundKey = new List<uint>();
            foreach (uint nKey in aNodeSelect)
            {
                uint[] aTEMP;
                pDB.bndrAdapter.GetSpptKeyListOnNode(nKey, out aTEMP);   // Node의 Key로 경계조건  검색
                // Keys from several nodes are appended in order, and duplicates are kept.
                aNodeBoundKey.AddRange(aTEMP);
            }
            keyList.Add(aNodeBoundKey.ToArray());

            List<uint> aCurvBoundKey = new List<uint>();
            foreach (uint nKey in aCurvSelect)
            {
                uint[] aTEMP;
                pDB.bndrAdapter.GetSpptKeyListOnCurv(nKey, out aTEMP);   // Curv의 Key로 경계조건  검색
                aCurvBoundKey.AddRange(aTEMP);
            }
            keyList.Add(aCurvBoundKey.ToArray());

            return keyList;
        }

        protected override void UpdateTable(uint key, DBHelperCMD cmd)
        {
            DBAdapter pDB = DBAdapter.GetDocPoint();
            if (pDB.isConnectDB() == false)
            {
                throw new Exception("DB is not connected");
            }

            //1. select boundary condition database.
            T_SPPT_CS dbData = new T_SPPT_CS();
            // A key with no record leaves both tabs untouched.
            if (pDB.bndrAdapter.GetSppt(key, dbData) == false)
            {
                return;
            }

            //2. update table 

            if (dbData.nObjectType == CTCtrlNodeCurvObjectType.V_NODE)
            {
                // The target tab builds the row itself, so the columns follow that tab's schema.
                DataRow dr = _FETable.DBDataToDataRow(key, dbData);
                _FETable.Update(key, cmd, dr);
                return;
            }
            else if (dbData.nObjectType == CTCtrlNodeCurvObjectType.V_CURV)
            {
                DataRow dr = _GeomTable.DBDataToDataRow(key, dbData);
                _GeomTable.Update(key, cmd, dr);
                return;
            }
        }

        #region override by IConvertableTableDB

        /// <summary>
        /// Unlike the key queries, a lost connection or a missing record yields null here instead
        /// of an exception.
        /// </summary>
        public override DataRow GetDataRow(UInt32 Key, ITabbedTableCtrl table)
        {
            DBAdapter pDB = DBAdapter.GetDocPoint();
            if (pDB.isConnectDB() == false)
            {
                return null;
            }

            T_SPPT_CS dbData = new T_SPPT_CS();
            if (pDB.bndrAdapter.GetSppt(Key, dbData) == false)
            {
                return null;
            }

            return table.DBDataToDataRow(Key, dbData);
        }

        public override bool AddDBDataToDB(ref UInt32 Key, Object DBdata)
        {
            // argument가 Object로 선언된 이유는 ITableDBHelper의 규칙때문에 해야 할 수도 있다고 가정 함
            // 클래스 확인
            T_SPPT_CS dbData = DBdata as T_SPPT_CS;
            // A null argument or an object of another type fails here, before the connection is
            // checked.
            if (dbData == null)
            {
                return false;
            }

            DBAdapter pDB = DBAdapter.GetDocPoint();
            if (pDB.isConnectDB() == false)
            {
                return false;
            }

            // On success the adapter writes the new key back into the caller's Key.
            bool isSuccess = pDB.bndrAdapter.AddSppt(dbData, out Key);
            return isSuccess;
        }

        public override bool AddDBDataToDB(ref UInt32[] aKey, Object[] aDBdata)
        {
            // Keys and records must pair one-to-one; for example, 3 keys with 2 records returns
            // false at once.
            if (aKey.Length != aDBdata.Length)
            {
                return false;
            }

            // argument가 Object로 선언된 이유는 ITableDBHelper의 규칙때문에 해야 할 수도 있다고 가정 함
            // 클래스 확인, 변환
            T_SPPT_CS[] aDBData = new T_SPPT_CS[aDBdata.Length];
            for (int i = 0; i < aDBdata.Length; i++)
            {
                aDBData[i] = aDBdata[i] as T_SPPT_CS;
                // One bad element rejects the whole batch before anything reaches the database.
                if (aDBData[i] == null)
                    return false;
            }

            DBAdapter pDB = DBAdapter.GetDocPoint();
            if (pDB.isConnectDB() == false)
            {
                return false;
            }

            // The key array goes by ref so the adapter can fill in keys for the added records.
            bool isSuccess = pDB.bndrAdapter.AddSppt(aDBData, ref aKey);
            return isSuccess;
        }

        public override bool ModifyDBDataOnDB(UInt32 Key, UInt32 PreKey, Object DBData)
        {
            DBAdapter pDB = DBAdapter.GetDocPoint();
            if (pDB.isConnectDB() == false)
            {
                return false;
            }

            // This overload checks the connection before the type, the reverse of the single add,
            // and both failures return false.
            T_SPPT_CS vDBData = DBData as T_SPPT_CS;
            if (vDBData == null)
            {
                return false;
            }

            bool isSuccess = pDB.bndrAdapter.ModifySppt(Key, vDBData);
            return isSuccess;
        }

        public override bool ModifyDBDataOnDB(UInt32[] aKey, UInt32[] aPreKey, Object[] aDBData)
        {
            // argument가 Object로 선언된 이유는 ITableDBHelper의 규칙때문에 해야 할 수도 있다고 가정 함
            // 클래스 확인, 변환
            T_SPPT_CS[] aSPPT = new T_SPPT_CS[aDBData.Length];
            for (int i = 0; i < aDBData.Length; i++)
            {
                // Any null or wrongly typed element aborts the whole batch with false.
                aSPPT[i] = aDBData[i] as T_SPPT_CS;
                if (aSPPT[i] == null)
                    return false;
            }

            DBAdapter pDB = DBAdapter.GetDocPoint();
            if (pDB.isConnectDB() == false)
            {
                return false;
            }

            bool isSuccess = pDB.bndrAdapter.ModifySppt(aKey, aSPPT);
            return isSuccess;
        }

        public override bool DelDBDataFromDB(UInt32 Key)
        {
            DBAdapter pDB = DBAdapter.GetDocPoint();
            if (pDB.isConnectDB() == false)
            {
                return false;
            }

            // The return value is the adapter's success flag for the single key.
            bool isSuccess = pDB.bndrAdapter.DelSppt(Key);
            return isSuccess;
        }

        public override bool DelDBDataFromDB(UInt32[] aKey)
        {
            DBAdapter pDB = DBAdapter.GetDocPoint();
            if (pDB.isConnectDB() == false)
            {
                return false;
            }
            // The whole key array goes to the adapter in one call, not key by key.
            bool isSuccess = pDB.bndrAdapter.DelSppt(aKey);
            return isSuccess;
        }

        #endregion override by IConvertableTableDB
    }
}
