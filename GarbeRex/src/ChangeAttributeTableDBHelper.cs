/*
 * Links the change-attribute table to the boundary database. The helper lists, reads, adds,
 * modifies and deletes Chmt records through bndrAdapter, and the two tab controls convert between
 * T_CHMT_CS records and grid rows. A record goes to a tab by the type of the element it
 * references: 2D elements go to Gmat, any other type above 0D goes to Spro. The before-key cell is
 * never stored; each tab looks it up from the element's current GmatK or SproK. The key-list and
 * update methods throw when the database is disconnected, while the record methods return null or
 * false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GTS2D_adp;
using gdbAdapter;
using MAF.UI.Forms.Grid;
using System.Linq;

namespace GarbeRex
{
    public class ChangeAttributeTableDBHelper : PreTableDBHelper
    {
        /// <summary>
        /// Taken from the constructor array at ChangeAttributeTableSchema.ID_GMAT and ID_SPRO;
        /// UpdateTable writes rows into whichever one matches the element type.
        /// </summary>
        private ITabbedTableCtrl _GmatTable;
        private ITabbedTableCtrl _SproTable;

        public ChangeAttributeTableDBHelper(PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl)
            : base(tableCtrl, aTabbedCtrl)
        {
            _GmatTable = aTabbedCtrl[ChangeAttributeTableSchema.ID_GMAT];
            _SproTable = aTabbedCtrl[ChangeAttributeTableSchema.ID_SPRO];
        }

        /// <summary>
        /// Binds the base class's four command slots to the CHMT command codes.
        /// </summary>
        protected override void InitializeD_CMD()
        {
            _D_CMD_ADD = D_CMD.CHMT_ADD;
            _D_CMD_MFD = D_CMD.CHMT_MFD;
            _D_CMD_MFS = D_CMD.CHMT_MFS;
            _D_CMD_DEL = D_CMD.CHMT_DEL;
        }

        /// <summary>
        /// Returns every Chmt key in the document exactly as GetChmtKeyList reports it.
        /// </summary>
        protected override uint[] GetKeyList()
        {
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (pDBAdapter.isConnectDB() == false)
            {
                throw new Exception("DB is not connected");
            }

            uint[] aKey;
            pDBAdapter.bndrAdapter.GetChmtKeyList(out aKey);
            return aKey;
        }

        /// <summary>
        /// Splits the Chmt records that point at selected elements into two arrays: index 0 holds
        /// keys whose element is among the selected 1D elements, index 1 those among the selected
        /// 2D elements. A record whose element appears in both selections lands only in index 0,
        /// and records whose GetChmt fails are skipped. Example: with 1D selection {5} and 2D
        /// selection {9}, where Chmt 1 references element 5, Chmt 2 references 9 and Chmt 3
        /// references 7, the result is [{1}, {2}].
        /// </summary>
        protected override List<uint[]> GetSelectedKeyList()
        {
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (pDBAdapter.isConnectDB() == false)
            {
                throw new Exception("DB is not connected");
            }

            uint[] aSelect1 = pDBAdapter.SelectControl.GetCurSelectKeyArray(SelectType._1D_ELEM);
            uint[] aSelect2 = pDBAdapter.SelectControl.GetCurSelectKeyArray(SelectType._2D_ELEM);
            List<uint> keysFor1D = new List<uint>();
            List<uint> keysFor2D = new List<uint>();

            uint[] aChmtKey;
            pDBAdapter.bndrAdapter.GetChmtKeyList(out aChmtKey);

            // One record object is reused for every GetChmt call; only its ElemK is read before
            // the next call overwrites it.
            T_CHMT_CS TDBData = new T_CHMT_CS();
            foreach (var key in aChmtKey)
            {
                if (pDBAdapter.bndrAdapter.GetChmt(key, TDBData))
                {
                    // Contains is a linear scan, so the cost grows with the Chmt count times the
                    // selection size.
                    if (aSelect1.Contains(TDBData.ElemK))
                    {
                        keysFor1D.Add(key);
                    }
                    else if (aSelect2.Contains(TDBData.ElemK))
                    {
                        keysFor2D.Add(key);
                    }
                }
            }
            List<uint[]> SelectedKeys = new List<uint[]>(2);
            SelectedKeys.Add(keysFor1D.ToArray());
            SelectedKeys.Add(keysFor2D.ToArray());
            return SelectedKeys;
        }

        /// <summary>
        /// Refreshes one row after a command. It reads the Chmt record, looks up its element, and
        /// hands the converted row to the tab matching the element type. An unknown key returns
        /// silently.
        /// </summary>
        protected override void UpdateTable(uint key, DBHelperCMD cmd)
        {
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (pDBAdapter.isConnectDB() == false)
            {
                throw new Exception("DB is not connected");
            }

            T_CHMT_CS pDBdata = new T_CHMT_CS();
            if (pDBAdapter.bndrAdapter.GetChmt(key, pDBdata) == false)
            {
                return;
            }
            T_ELEM_CS pData = new T_ELEM_CS();
            pDBAdapter.meshAdapter.GetElem(pDBdata.ElemK, pData);
            // 2D elements go to Gmat. Any other type numerically above _D_ELEM_TYPE_0D goes to
            // Spro. Types of 0D or lower get no row in either tab.
            if (pData.nType == T_ELEM_CS._D_ELEM_TYPE_2D)
            {
                DataRow dr = _GmatTable.DBDataToDataRow(key, pDBdata);
                _GmatTable.Update(key, cmd, dr);
            }
            else if (pData.nType > T_ELEM_CS._D_ELEM_TYPE_0D)
            {
                DataRow dr = _SproTable.DBDataToDataRow(key, pDBdata);
                _SproTable.Update(key, cmd, dr);
            }
        }

        /// <summary>
        /// Builds the row for the tab the caller passes, so no element-type routing happens here.
        /// It returns null rather than throwing when disconnected or when the key has no record.
        /// </summary>
        public override DataRow GetDataRow(uint Key, ITabbedTableCtrl table)
        {
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (pDBAdapter.isConnectDB() == false)
            {
                return null;
            }

            T_CHMT_CS pDBdata = new T_CHMT_CS();
            if (pDBAdapter.bndrAdapter.GetChmt(Key, pDBdata) == false)
            {
                return null;
            }

            return table.DBDataToDataRow(Key, pDBdata);
        }

        /// <summary>
        /// Adds one record and writes the new key back through Key. It returns false, without
        /// touching the DB, when disconnected or when DBData is not a T_CHMT_CS.
        /// </summary>
        public override bool AddDBDataToDB(ref uint Key, object DBData)
        {
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (pDBAdapter.isConnectDB() == false)
            {
                return false;
            }

            T_CHMT_CS pChmtDBData = DBData as T_CHMT_CS;
            if (pChmtDBData == null)
            {
                return false;
            }

            bool IsDBdataModifed = pDBAdapter.bndrAdapter.AddChmt(pChmtDBData, out Key);
            return IsDBdataModifed;
        }

        /// <summary>
        /// Checks the whole batch before contacting the DB: a length mismatch or any entry that is
        /// not a T_CHMT_CS returns false, so nothing is added.
        /// </summary>
        public override bool AddDBDataToDB(ref uint[] aKey, object[] aDBdata)
        {
            if (aKey.Length != aDBdata.Length)
            {
                return false;
            }

            T_CHMT_CS[] aData = new T_CHMT_CS[aDBdata.Length];
            for (int i = 0; i < aDBdata.Length; i++)
            {
                aData[i] = aDBdata[i] as T_CHMT_CS;
                if (aData[i] == null)
                {
                    return false;
                }
            }

            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (pDBAdapter.isConnectDB() == false)
            {
                return false;
            }

            // The batch result is the result reported by AddChmt.
            bool IsDBdataModifed = pDBAdapter.bndrAdapter.AddChmt(aData, ref aKey);
            return IsDBdataModifed;
        }

        /// <summary>
        /// Overwrites the record stored under Key with the converted data and reports ModifyChmt's
        /// result.
        /// </summary>
        public override bool ModifyDBDataOnDB(uint Key, uint PreKey, object DBData)
        {
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (pDBAdapter.isConnectDB() == false)
            {
                return false;
            }


            T_CHMT_CS pChmtDBData = DBData as T_CHMT_CS;
            if (pChmtDBData == null)
            {
                return false;
            }

            bool IsDBdataModifed = pDBAdapter.bndrAdapter.ModifyChmt(Key, pChmtDBData);
            return IsDBdataModifed;
        }

        /// <summary>
        /// Every entry is converted first, so a single wrong-typed entry aborts the batch before
        /// any record is modified.
        /// </summary>
        public override bool ModifyDBDataOnDB(uint[] aKey, uint[] aPreKey, object[] aDBData)
        {
            T_CHMT_CS[] aData = new T_CHMT_CS[aDBData.Length];
            for (int i = 0; i < aDBData.Length; i++)
            {
                aData[i] = aDBData[i] as T_CHMT_CS;
                if (aData[i] == null)
                {
                    return false;
                }
            }

            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (pDBAdapter.isConnectDB() == false)
            {
                return false;
            }

            bool IsDBdataModifed = pDBAdapter.bndrAdapter.ModifyChmt(aKey, aData);
            return IsDBdataModifed;
        }

        /// <summary>
        /// Passes the key straight to DelChmt and returns its result, or false when disconnected.
        /// </summary>
        public override bool DelDBDataFromDB(uint Key)
        {
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (pDBAdapter.isConnectDB() == false)
            {
                return false;
            }

            bool IsDBdataModifed = pDBAdapter.bndrAdapter.DelChmt(Key);
            return IsDBdataModifed;
        }

        /// <summary>
        /// Batch form of the delete above; the whole key array goes to DelChmt in one call.
        /// </summary>
        public override bool DelDBDataFromDB(uint[] aKey)
        {
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (pDBAdapter.isConnectDB() == false)
            {
                return false;
            }

            bool IsDBdataModifed = pDBAdapter.bndrAdapter.DelChmt(aKey);
            return IsDBdataModifed;
        }
    }

    /// <summary>
    /// Gmat tab control: converts between grid rows and T_CHMT_CS and shows the referenced
    /// element's current GmatK as the before key.
    /// </summary>
    public class ChangeAttributeTableGmatCtrl : TabbedPreTableCtrl
    {
        public ChangeAttributeTableGmatCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        {
        }

        /// <summary>
        /// Only the boundary set, element and after key go into the record, since the before key is
        /// derived on read rather than saved. Each cell is unboxed directly to uint, so a DBNull or
        /// non-uint cell throws InvalidCastException.
        /// </summary>
        protected override object DataRowToDBdata(DataRow dr)
        {
            T_CHMT_CS TDBData = new T_CHMT_CS();
            TDBData.BsetK = (uint)dr[ChangeAttributeGmatTableSchema.STR_BOUNDARY_SET];
            TDBData.ElemK = (uint)dr[ChangeAttributeGmatTableSchema.STR_ELEMENT];
            TDBData.TgtAttrK = (uint)dr[ChangeAttributeGmatTableSchema.STR_AFTER_KEY];

            return TDBData;
        }

        /// <summary>
        /// Only aDBdata[0] is used. The before-key cell comes from a live lookup of the element, so
        /// it shows the mesh's current GmatK rather than anything stored with the Chmt record.
        /// </summary>
        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            T_CHMT_CS pData = aDBdata[0] as T_CHMT_CS;
            if (pData == null)
            {
                return null;
            }

            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (pDBAdapter.isConnectDB() == false)
            {
                throw new Exception("DB is not connected");
            }
            T_ELEM_CS pElem = new T_ELEM_CS();
            pDBAdapter.meshAdapter.GetElem(pData.ElemK, pElem);
            DataRow dr = _dt.NewRow();
            dr[ChangeAttributeGmatTableSchema.STR_KEY] = Key;
            dr[ChangeAttributeGmatTableSchema.STR_BOUNDARY_SET] = pData.BsetK;
            dr[ChangeAttributeGmatTableSchema.STR_ELEMENT] = pData.ElemK;
            dr[ChangeAttributeGmatTableSchema.STR_BEFORE_KEY] = pElem.GmatK;
            dr[ChangeAttributeGmatTableSchema.STR_AFTER_KEY] = pData.TgtAttrK;

            return dr;
        }

        /// <summary>
        /// Reacts only to edits of the element column. Example: changing element 12 to "15" looks
        /// up element 15 and writes its GmatK into the before-key cell. Typing "12" again,
        /// non-numeric text, or a number GetElem cannot find leaves the before key unchanged.
        /// </summary>
        protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            // If Element Number(activeText) is changed
            // the before key shows the material of the new element.
            if (colIndex == NameToModelColIndex(ChangeAttributeGmatTableSchema.STR_ELEMENT))
            {
                // The stored cell value is compared with the typed text below; an empty or
                // non-uint cell ends the handler.
                object prevDataValue = GridManager.GetDataValue(rowIndex, ChangeAttributeGmatTableSchema.STR_ELEMENT);
                if (prevDataValue == System.DBNull.Value || prevDataValue is uint == false)
                {
                    return; //이 값이 없다면 신규생성이므로 처리할 필요가 없다.
                }

                uint activeValue = 0;
                // Text that does not parse as a uint, such as letters, a minus sign or a value
                // above 4294967295, is ignored.
                if (UInt32.TryParse(activeText, out activeValue))
                {
                    if (activeValue == (uint)prevDataValue)
                    {
                        return;
                    }

                    DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
                    if (pDBAdapter.isConnectDB() == false)
                    {
                        throw new Exception("DB is not connected");
                    }

                    // replace before key
                    T_ELEM_CS pData = new T_ELEM_CS();
                    if (pDBAdapter.meshAdapter.GetElem(activeValue, pData))
                    {
                        GridManager.SetDataValue(rowIndex, ChangeAttributeGmatTableSchema.STR_BEFORE_KEY, pData.GmatK);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Spro tab control: same conversions and element-change handling as the Gmat tab, but the
    /// before key is the element's SproK.
    /// </summary>
    public class ChangeAttributeTableSproCtrl : TabbedPreTableCtrl
    {
        public ChangeAttributeTableSproCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        {
        }

        /// <summary>
        /// Unboxes each cell directly to uint, so an empty (DBNull) cell throws
        /// InvalidCastException. The before key is not copied into the record.
        /// </summary>
        protected override object DataRowToDBdata(DataRow dr)
        {
            T_CHMT_CS TDBData = new T_CHMT_CS();
            TDBData.BsetK = (uint)dr[ChangeAttributeSproTableSchema.STR_BOUNDARY_SET];
            TDBData.ElemK = (uint)dr[ChangeAttributeSproTableSchema.STR_ELEMENT];
            TDBData.TgtAttrK = (uint)dr[ChangeAttributeSproTableSchema.STR_AFTER_KEY];

            return TDBData;
        }

        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            T_CHMT_CS pData = aDBdata[0] as T_CHMT_CS;
            if (pData == null)
            {
                return null;
            }

            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (pDBAdapter.isConnectDB() == false)
            {
                throw new Exception("DB is not connected");
            }
            T_ELEM_CS pElem = new T_ELEM_CS();
            pDBAdapter.meshAdapter.GetElem(pData.ElemK, pElem);
            DataRow dr = _dt.NewRow();
            dr[ChangeAttributeSproTableSchema.STR_KEY] = Key;
            dr[ChangeAttributeSproTableSchema.STR_BOUNDARY_SET] = pData.BsetK;
            dr[ChangeAttributeSproTableSchema.STR_ELEMENT] = pData.ElemK;
            // SproK of the referenced element, read from the mesh each time the row is built.
            dr[ChangeAttributeSproTableSchema.STR_BEFORE_KEY] = pElem.SproK;
            dr[ChangeAttributeSproTableSchema.STR_AFTER_KEY] = pData.TgtAttrK;

            return dr;
        }

        protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            // If Element Number(activeText) is changed
            // the before key shows the property of the new element.
            if (colIndex == NameToModelColIndex(ChangeAttributeSproTableSchema.STR_ELEMENT))
            {
                object prevDataValue = GridManager.GetDataValue(rowIndex, ChangeAttributeSproTableSchema.STR_ELEMENT);
                if (prevDataValue == System.DBNull.Value || prevDataValue is uint == false)
                {
                    return; //이 값이 없다면 신규생성이므로 처리할 필요가 없다.
                }

                uint activeValue = 0;
                if (UInt32.TryParse(activeText, out activeValue))
                {
                    if (activeValue == (uint)prevDataValue)
                    {
                        return;
                    }

                    DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
                    if (pDBAdapter.isConnectDB() == false)
                    {
                        throw new Exception("DB is not connected");
                    }

                    // Spro, replace before key
                    T_ELEM_CS pData = new T_ELEM_CS();
                    if (pDBAdapter.meshAdapter.GetElem(activeValue, pData))
                    {
                        // Writes only to the grid; the database is not changed until the row is
                        // converted back and saved.
                        GridManager.SetDataValue(rowIndex, ChangeAttributeSproTableSchema.STR_BEFORE_KEY, pData.SproK);
                    }
                }
            }
        }
    }
}
