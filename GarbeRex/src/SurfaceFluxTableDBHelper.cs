/*
 * Bridges surface flux records in the document database and the two grid tabs, FE for
 * element-based fluxes and Geom for curve-based ones. Each database method first gets the document
 * adapter from GetDocPoint and checks the connection: the key-list and UpdateTable queries throw
 * when it is down, GetDataRow returns null, and the add, modify and delete methods return false.
 * UpdateTable reads a flux by key and sends it to the FE tab together with its element record, or
 * to the Geom tab, by its object type. GetDataRow builds the same rows for a table the caller
 * names.
 */
using System;

//.Net Framework
using System.Collections.Generic;
using System.Resources;
using System.Data;
//Syncfusion
using Syncfusion.Windows.Forms.Grid;
//GTS
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    public class SurfaceFluxTableDBHelper : PreTableDBHelper
    {
        /// <summary>
        /// Taken from the tab array by schema ID, so the array needs entries at ID_FE (0) and
        /// ID_GEOM (1).
        /// </summary>
        ITabbedTableCtrl _FETable;
        ITabbedTableCtrl _GeomTable;

        public SurfaceFluxTableDBHelper(PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl)
            : base(tableCtrl, aTabbedCtrl)
        {
            _FETable = aTabbedCtrl[SurfaceFluxTableSchema.ID_FE];
            _GeomTable = aTabbedCtrl[SurfaceFluxTableSchema.ID_GEOM];
        }

        //INTERFACE
        /// <summary>
        /// Initialize _D_CMD_ADD, _D_CMD_MFS, _D_CMD_MFD, _D_CMD_DEL
        /// </summary>
        protected override void InitializeD_CMD()
        {
            // These command codes are what the base helper works with for add, modify-data,
            // modify-set and delete.
            _D_CMD_ADD = gdbAdapter.D_CMD.SFFL_ADD;
            _D_CMD_MFD = gdbAdapter.D_CMD.SFFL_MFD;
            _D_CMD_MFS = gdbAdapter.D_CMD.SFFL_MFS;
            _D_CMD_DEL = gdbAdapter.D_CMD.SFFL_DEL;
        }

        /// <summary>
        /// Throws, rather than returning an empty list, when the database is not connected.
        /// </summary>
        protected override uint[] GetKeyList()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (db.isConnectDB() == false)
                throw new Exception("DB is not connected");

            uint[] aKey;
            db.bndrAdapter.GetSfflKeyList(out aKey);

            return aKey;
        }

        /// <summary>
        /// Returns two arrays: index 0 holds flux keys found on the selected elements and index 1
        /// those on the selected curves, the same order as ID_FE and ID_GEOM. Example: elements 5
        /// and 7 with fluxes {11} and {12, 13} give [11, 12, 13] at index 0. Keys are appended as
        /// returned and are not de-duplicated.
        /// </summary>
        protected override List<uint[]> GetSelectedKeyList()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (db.isConnectDB() == false)
                throw new Exception("DB is not connected");

            uint[] aSel_ElemKey = db.SelectControl.GetCurSelectKeyArray(SelectType._ELEMENT);
            uint[] aSel_CurvKey = db.SelectControl.GetCurSelectKeyArray(SelectType._CURVE);

            List<uint> aTemp;
            //1. Selected Element
            {
                uint[] aPressKey_Elem;

                aTemp = new List<uint>();

                foreach (uint elemKey in aSel_ElemKey)
                {
                    // The per-element out array is appended as a whole, in selection order.
                    db.bndrAdapter.GetSfflKeyListOnElem(elemKey, out aPressKey_Elem);
                    aTemp.AddRange(aPressKey_Elem);
                }
            }

            //2. Selected Curve
            {
                uint[] aPressKey_Curv;

                List<uint> aTemp2 = new List<uint>();

                foreach (uint curvKey in aSel_CurvKey)
                {
                    db.bndrAdapter.GetSfflKeyListOnCurv(curvKey, out aPressKey_Curv);
                    aTemp2.AddRange(aPressKey_Curv);
                }
                // Array of aKey_Elem, aKey_Curv 
                {
                    List<uint[]> key_Arrays = new List<uint[]>(2);
                    key_Arrays.Add(aTemp.ToArray());
                    key_Arrays.Add(aTemp2.ToArray());

                    return key_Arrays;
                }
            }
        }

        protected override void UpdateTable(uint key, DBHelperCMD cmd)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (db.isConnectDB() == false)
                throw new Exception("DB is not connected");

            T_SFFL_CS tSffl = new T_SFFL_CS();
            // A key with no flux record returns without touching either tab.
            if (db.bndrAdapter.GetSffl(key, tSffl) == false) return;

            // Element fluxes also need their element record, looked up through nGeomID. Object
            // types other than V_ELEM and V_CURV update neither tab.
            if (tSffl.nObjectType == CTCtrlElemCurvObjectType.V_ELEM)
            {
                T_ELEM_CS tElem = new T_ELEM_CS();
                if ((db.meshAdapter.GetElem(tSffl.nGeomID, tElem)) == false) return;

                // The FE tab receives both the flux and its element, so its row can be filled from
                // both records.
                System.Data.DataRow dr = _FETable.DBDataToDataRow(key, tSffl, tElem);
                _FETable.Update(key, cmd, dr);
            }
            else if (tSffl.nObjectType == CTCtrlElemCurvObjectType.V_CURV)
            {

                System.Data.DataRow dr = _GeomTable.DBDataToDataRow(key, tSffl);
                _GeomTable.Update(key, cmd, dr);
            }
        }

        /// <summary>
        /// Returns null when disconnected, when the flux is missing, or, for the FE table, when its
        /// element cannot be read. Any other table is given a null element.
        /// </summary>
        public override System.Data.DataRow GetDataRow(uint Key, ITabbedTableCtrl table)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (db.isConnectDB() == false) return null;

            T_SFFL_CS tSffl = new T_SFFL_CS();
            if ((db.bndrAdapter.GetSffl(Key, tSffl)) == false) return null;

            T_ELEM_CS tElem = null;
            if (table == _FETable)
            {
                tElem = new T_ELEM_CS();
                if ((db.meshAdapter.GetElem(tSffl.nGeomID, tElem)) == false) return null;
            }

            return table.DBDataToDataRow(Key, tSffl, tElem);
        }

        //ADD
        public override bool AddDBDataToDB(ref uint Key /*FALSE : Invalid Key*/, object DBData /*FALSE : Invalid this Data*/)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (db.isConnectDB() == false)
                return false;

            T_SFFL_CS tBcnd = DBData as T_SFFL_CS;
            if (tBcnd == null)
                return false;

            bool result = db.bndrAdapter.AddSffl(tBcnd, out Key);

            return result;
        }

        //ADD  FALSE : There are Invalid Keys or Invalid Datas
        public override bool AddDBDataToDB(ref uint[] aKey /*FALSE : Invalid Key*/, object[] aDBdata /*FALSE : Invalid this Data in this Array*/)
        {
            // A length mismatch or any entry that is not a T_SFFL_CS rejects the whole batch
            // before the database is touched.
            if (aKey.Length != aDBdata.Length)
                return false;

            T_SFFL_CS[] aTBcnd = new T_SFFL_CS[aDBdata.Length];
            for (int i = 0; i < aDBdata.Length; i++)
            {
                aTBcnd[i] = aDBdata[i] as T_SFFL_CS;
                if (aTBcnd[i] == null)
                    return false;
            }

            DBAdapter db = DBAdapter.GetDocPoint();
            if (db.isConnectDB() == false)
                return false;

            return db.bndrAdapter.AddSffl(aTBcnd, ref aKey);
        }

        //MODIFY
        public override bool ModifyDBDataOnDB(uint Key, uint PreKey, object DBData /*FALSE : Invalid this Data*/)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (db.isConnectDB() == false)
                return false;

            T_SFFL_CS tSffl = DBData as T_SFFL_CS;
            if (tSffl == null)
                return false;

            return db.bndrAdapter.ModifySffl(Key, tSffl);
        }

        //MODIFY  FALSE : There are Invalid Keys or Invalid Datas
        public override bool ModifyDBDataOnDB(uint[] aKey, uint[] aPreKey, object[] aDBData /*FALSE : Invalid this Data in this Array*/)
        {
            T_SFFL_CS[] aTSffl = new T_SFFL_CS[aDBData.Length];
            for (int i = 0; i < aDBData.Length; i++)
            {
                aTSffl[i] = aDBData[i] as T_SFFL_CS;
                if (aTSffl[i] == null)
                    return false;
            }

            DBAdapter db = DBAdapter.GetDocPoint();
            if (db.isConnectDB() == false)
                return false;

            return db.bndrAdapter.ModifySffl(aKey, aTSffl);
        }

        //DELETE
        public override bool DelDBDataFromDB(uint Key)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (db.isConnectDB() == false)
                return false;

            return db.bndrAdapter.DelSffl(Key);
        }

        //DELETE  FALSE : There are Invalid Keys
        public override bool DelDBDataFromDB(uint[] aKey)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (db.isConnectDB() == false)
                return false;

            return db.bndrAdapter.DelSffl(aKey);

        }
    }
}
