/*
 * Defines the tabbed nodal temperature table and the helper that syncs it with the load database.
 * NodalTemperatureTableSchema is a single lazily built instance holding the FE tab at index 0 and
 * the Geom tab at index 1, and NodalTemperatureTableDBHelper picks the matching tab controls by
 * those same indexes. The helper lists keys and loads each record. It routes node records to the
 * FE tab and curve or surface records to the Geom tab, and forwards add, modify and delete calls
 * to loadAdapter. Key listing and updates throw when the database is disconnected; the other calls
 * return null or false.
 */
using System;
using System.Collections.Generic;

using GTS2D_adp;
using GarbeRex.Properties;

namespace GarbeRex
{
    public class NodalTemperatureTableSchema : PreTableSchema
    {

        public const string NAME = "NodalTemperatureTable";


        /// <summary>
        /// These index both InnerTableSchema and the tabbed control array, so they must match the
        /// order in which the inner schemas are created.
        /// </summary>
        public static readonly int ID_FE = 0;
        public static readonly int ID_GEOM = 1;

        #region Singleton
        static NodalTemperatureTableSchema _instance = null;
        /// <summary>
        /// The instance is built on the first call, and later calls return the same object.
        /// </summary>
        public static NodalTemperatureTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new NodalTemperatureTableSchema();
            }

            return _instance;
        }
        #endregion

        private NodalTemperatureTableSchema()
        {
            Name = NAME;
            // The command name is the upper-cased table name.
            CommandName = Name.ToUpper();
            DisplayName = TM._LS("IDS_TB_NODALTEMPER_TABLE");  //절점온도하중

            // This order fixes the tab indexes: FE must stay first and Geom second to match ID_FE
            // and ID_GEOM.
            InnerTableSchema = new PreTableSchema[]
			{
				new NodalTemperatureFETableSchema(this),
				new NodalTemperatureGeomTableSchema(this)
			};

            Icon = Resources.nodetable_16;
        }

        public override void LangUpdate()
        {
            // Refreshes the base captions first and then sets this table's own caption.
            base.LangUpdate();

            DisplayName = TM._LS("IDS_TB_NODALTEMPER_TABLE");
        }

    }

    public class NodalTemperatureTableDBHelper : PreTableDBHelper
    {
        private ITabbedTableCtrl _FETable;
        private ITabbedTableCtrl _GeomTable;

        public NodalTemperatureTableDBHelper(PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl)
            : base(tableCtrl, aTabbedCtrl)
        {
			// aTabbedCtrl must hold at least two controls in schema order, or this indexing
			// throws.
			_FETable = aTabbedCtrl[NodalTemperatureTableSchema.ID_FE];
			_GeomTable = aTabbedCtrl[NodalTemperatureTableSchema.ID_GEOM];
        }

        protected override void InitializeD_CMD()
        {
            // Binds the base helper's four command slots to the nodal temperature command set.
            _D_CMD_ADD = gdbAdapter.D_CMD.NDTP_ADD;
            _D_CMD_MFD = gdbAdapter.D_CMD.NDTP_MFD;
            _D_CMD_MFS = gdbAdapter.D_CMD.NDTP_MFS;
            _D_CMD_DEL = gdbAdapter.D_CMD.NDTP_DEL;
        }

        //override functions
        protected override uint[] GetKeyList()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
            {
                throw new Exception("DB is not connected");
            }

            uint[] keys;
            // Returns every nodal temperature key in the database, whatever object it sits on.
            db.loadAdapter.GetNdtpKeyList(out keys);
            return keys;
        }

        protected override List<uint[]> GetSelectedKeyList()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
            {
                throw new Exception("DB is not connected");
            }

            // Gets the keys of the currently selected nodes, curves and surfaces. Each is expanded
            // below into the temperature records placed on it.
            uint[] aNodeKey = db.SelectControl.GetCurSelectKeyArray(SelectType._NODE);
            uint[] aCurvKey = db.SelectControl.GetCurSelectKeyArray(SelectType._CURVE);
            uint[] aSurfKey = db.SelectControl.GetCurSelectKeyArray(SelectType._SURFACE);

            List<uint> lstNodeKey = new List<uint>();
            foreach (uint uiNodeKey in aNodeKey)
            {
                uint[] aKey;
                db.loadAdapter.GetNdtpKeyListOnNode(uiNodeKey, out aKey);
                lstNodeKey.AddRange(aKey);
            }

            List<uint> lstCurvKey = new List<uint>();
            foreach (uint uiCurvKey in aCurvKey)
            {
                uint[] aKey;
                db.loadAdapter.GetNdtpKeyListOnCurv(uiCurvKey, out aKey);
                lstCurvKey.AddRange(aKey);
            }

            List<uint> lstSurfKey = new List<uint>();
            foreach (uint uiSurfKey in aSurfKey)
            {
                uint[] aKey;
                db.loadAdapter.GetNdtpKeyListOnSurf(uiSurfKey, out aKey);
                lstSurfKey.AddRange(aKey);
            }

            // Curve and surface records are merged because both are shown in the Geom tab.
            List<uint> lstKey = new List<uint>(lstCurvKey.Count + lstSurfKey.Count);
            lstKey.AddRange(lstCurvKey);
            lstKey.AddRange(lstSurfKey);

            // Result slot 0 feeds the FE tab and slot 1 the Geom tab, in the same order as ID_FE
            // and ID_GEOM. For example, one selected node with records a and b plus one curve with
            // record c gives [[a,b],[c]].
            List<uint[]> lstKeyKind = new List<uint[]>(2);
            lstKeyKind.Add(lstNodeKey.ToArray());
            lstKeyKind.Add(lstKey.ToArray());

            return lstKeyKind;
        }

        protected override void UpdateTable(uint key, DBHelperCMD cmd)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
            {
                throw new Exception("DB is not connected");
            }

            gdbAdapter.T_NDTP_CS pNdtp = new gdbAdapter.T_NDTP_CS();
            // A key that no longer loads leaves both tabs untouched.
            if (!db.loadAdapter.GetNdtp(key, pNdtp))
            {
                return;
            }

            // Node records go to the FE tab, and curve or surface records go to the Geom tab. A
            // record of any other object type is ignored.
            if (pNdtp.nObjectType == CTCtrlNodeCurvSurfObjectType.V_NODE)
            {
                System.Data.DataRow drFE = _FETable.DBDataToDataRow(key, pNdtp);
                _FETable.Update(key, cmd, drFE);
                return;
            }

            if (pNdtp.nObjectType == CTCtrlNodeCurvSurfObjectType.V_CURV ||
                pNdtp.nObjectType == CTCtrlNodeCurvSurfObjectType.V_SURF)
            {
                System.Data.DataRow drGeom = _GeomTable.DBDataToDataRow(key, pNdtp);
                _GeomTable.Update(key, cmd, drGeom);
                return;
            }
        }

        public override System.Data.DataRow GetDataRow(uint Key, ITabbedTableCtrl table)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
            {
                return null;
            }

            gdbAdapter.T_NDTP_CS pNdtp = new gdbAdapter.T_NDTP_CS();
            if (!db.loadAdapter.GetNdtp(Key, pNdtp))
            {
                return null;
            }

            // The caller chooses which tab formats the row, so the same record can be laid out for
            // either tab.
            return table.DBDataToDataRow(Key, pNdtp);
        }

        public override bool AddDBDataToDB(ref uint Key, object DBData)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
            {
                return false;
            }

            gdbAdapter.T_NDTP_CS pNdtp = DBData as gdbAdapter.T_NDTP_CS;
            if (pNdtp == null)
            {
                return false;
            }

            // AddNdtp writes the new database key back through Key.
            bool bResult = db.loadAdapter.AddNdtp(pNdtp, out Key);
            return bResult;
        }

        public override bool AddDBDataToDB(ref uint[] aKey, object[] aDBdata)
        {
            // Lengths and every item are checked before the connection, so a length mismatch or an
            // item that is not a T_NDTP_CS returns false with nothing written.
            if (aKey.Length != aDBdata.Length)
            {
                return false;
            }

            gdbAdapter.T_NDTP_CS[] aNdtp = new gdbAdapter.T_NDTP_CS[aDBdata.Length];
            for (int i = 0; i < aDBdata.Length; i++)
            {
                aNdtp[i] = aDBdata[i] as gdbAdapter.T_NDTP_CS;
                if (aNdtp[i] == null)
                {
                    return false;
                }
            }

            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
            {
                return false;
            }

            // aKey is passed by ref, so any keys the adapter writes reach the caller.
            bool bResult = db.loadAdapter.AddNdtp(aNdtp, ref aKey);
            return bResult;
        }

        public override bool ModifyDBDataOnDB(uint Key, uint PreKey, object DBData)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
            {
                return false;
            }

            gdbAdapter.T_NDTP_CS pNdtp = DBData as gdbAdapter.T_NDTP_CS;
            if (pNdtp == null)
            {
                return false;
            }

            bool bResult = db.loadAdapter.ModifyNdtp(Key, pNdtp);
            return bResult;
        }

        public override bool ModifyDBDataOnDB(uint[] aKey, uint[] aPreKey, object[] aDBData)
        {
            // Any item that is not a record aborts the whole batch with false before the database
            // is touched.
            gdbAdapter.T_NDTP_CS[] aNdtp = new gdbAdapter.T_NDTP_CS[aDBData.Length];
            for (int i = 0; i < aDBData.Length; i++)
            {
                aNdtp[i] = aDBData[i] as gdbAdapter.T_NDTP_CS;
                if (aNdtp[i] == null)
                {
                    return false;
                }
            }

            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
            {
                return false;
            }

            bool bResult = db.loadAdapter.ModifyNdtp(aKey, aNdtp);
            return bResult;
        }

        public override bool DelDBDataFromDB(uint Key)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
            {
                return false;
            }

            // The result comes straight from the adapter, so false covers both a lost connection
            // and a failed delete.
            bool bResult = db.loadAdapter.DelNdtp(Key);
            return bResult;
        }

        public override bool DelDBDataFromDB(uint[] aKey)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
            {
                return false;
            }

            // Deletes the whole key array in one adapter call, and false is returned the same way
            // as for a single delete.
            bool bResult = db.loadAdapter.DelNdtp(aKey);
            return bResult;
        }
    }
}
