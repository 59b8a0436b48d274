/*
 * Defines an infinite-boundary table with three tabs: boundaries on element sides (FE), boundaries
 * on curves (Geom) and a single pole point. The schemas list each tab's columns, and a lazily
 * built singleton schema groups them at the indices ID_FE, ID_GEOM and ID_POLE. The DB helper
 * reads boundary records through the document's DBAdapter and sends each to the FE or Geom
 * controller by its object type. It fills the pole tab from a separate pole record under key 0 and
 * routes add, modify and delete calls to the boundary adapter, where key 0 in a modify means the
 * pole. The FE controller converts rows to and from T_IFBN_CS, disables the Side cell for
 * triangular or unknown elements and offers quad sides for quadrilaterals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

using GTS2D_adp;
using gdbAdapter;
using GarbeRex.Properties;

using Syncfusion.Windows.Forms.Grid;

namespace GarbeRex
{
    // Infinite Boundary Table
    public class InfiniteBoundaryFETableSchema : PreTableSchema
    {
        /// <summary>
        /// Tab schema for boundaries on element sides; Name is the fixed key "FE", while the
        /// display name is localized.
        /// </summary>
        public const string NAME = "FE";

        public static readonly string STR_KEY = "Key";
        /// <summary>
        /// Localized once at type initialization; these strings serve both as column names and as
        /// the keys the controllers use to index rows.
        /// </summary>
        public static readonly string STR_BOUNDARY_SET = TM._LS("IDS_BOUNDARY_SET");
        public static readonly string STR_ELEMENT = TM._LS("IDS_ELEMENT");
        /// <summary>
        /// Not localized; the FE controller reads and writes the computed 2D type under this name.
        /// </summary>
        public static readonly string STR_ELEM_2D_TYPE = "Element 2D Type";
        public static readonly string STR_SIDE = TM._LS("IDS_CMD_SIDE");
        
        public InfiniteBoundaryFETableSchema(PreTableSchema parent)
        {
            Name = NAME;
            CommandName = string.Empty;
            DisplayName = TM._LS("IDS_CMD_FE");
            Parent = parent;

            Columns = new PreColumnSchema[]
            {
                new PreColumnSchema(STR_KEY, typeof(UInt32), false, true, false, null), //0

                new PreColumnSchema(STR_BOUNDARY_SET, typeof(UInt32), false, false, false, (uint)0,
                    new DelCreateCTCtrl(CTCtrlBndrSet.CreateInstance)), //1

                new PreColumnSchema(STR_ELEMENT, typeof(UInt32), false, false, false, (uint)0), //2
                new PreColumnSchema(STR_ELEM_2D_TYPE, typeof(Int32), false, true, false, null), //3

                new PreColumnSchema(STR_SIDE, typeof(Int32), false, false, false, 0, 
                    new DelCreateCTCtrl(CTCtrlSide.CreateInstance)) //4
            };

            // Key is the primary key; the other tabs use the same layout, with Key at index 0.
            PrimaryKeyColumn = Columns[0];
        }
    }

    /// <summary>
    /// Tab schema for boundaries on geometry; the object-type column is built with V_CURV and the
    /// CTCtrlElemCurvObjectType combo.
    /// </summary>
    public class InfiniteBoundaryGeomTableSchema : PreTableSchema
    {
        public const string NAME = "Geom";

        public static readonly string STR_KEY = "Key";
        public static readonly string STR_BOUNDARY_SET = TM._LS("IDS_BOUNDARY_SET");
        public static readonly string STR_OBJECT_TYPE = TM._LS("IDS_TB_DYNNODALLOAD_OBJTYPE");
        public static readonly string STR_ID = TM._LS("IDS_CMD_ID");

        
        public InfiniteBoundaryGeomTableSchema(PreTableSchema parent)
        {
            Name = NAME;
            CommandName = string.Empty;
            DisplayName = TM._LS("IDS_CMD_GEOM");
            Parent = parent;

            Columns = new PreColumnSchema[]
            {
                new PreColumnSchema(STR_KEY, typeof(UInt32), false, true, false, null), //0

                new PreColumnSchema(STR_BOUNDARY_SET, typeof(UInt32), false, false, false, (uint)0,
                    new DelCreateCTCtrl(CTCtrlBndrSet.CreateInstance)), //1
                
                new PreColumnSchema(STR_OBJECT_TYPE, typeof(Int32), true, false, false, 
                    CTCtrlElemCurvObjectType.V_CURV, 
                    new DelCreateCTCtrl(CTCtrlElemCurvObjectType.CreateInstance)), //2

                new PreColumnSchema(STR_ID, typeof(UInt32), false, false, false, (uint)0) //3

            };

            PrimaryKeyColumn = Columns[0];

            AllowAddNewRow = false;
        }
    }

    /// <summary>
    /// Tab for the single pole point; its display name is the untranslated NAME, and its
    /// coordinates use the length unit.
    /// </summary>
    public class InfiniteBoundaryPoleTableSchema : PreTableSchema
    {
        public const string NAME = "Pole";

        public static readonly string STR_KEY = "Key";
        public static readonly string STR_POLE = "Define Pole";
        public static readonly string STR_POLE_X = "Pole X";
        public static readonly string STR_POLE_Z = "Pole Z";

        public InfiniteBoundaryPoleTableSchema(PreTableSchema parent)
        {
            Name = NAME;
            CommandName = string.Empty;
            DisplayName = NAME;
            Parent = parent;

            // One check box that says whether a pole is defined, plus the pole's X and Z
            // coordinates.
            Columns = new PreColumnSchema[]
            {
                new PreColumnSchema(STR_KEY, typeof(UInt32), false, true, false, null), //0
                new PreColumnSchema(STR_POLE, typeof(bool), false, false, false, true, new DelCreateCTCtrl(CTCtrlCheckBox.CreateInstance)), //1
                new PreColumnSchema(STR_POLE_X, typeof(double), false, false, false, 0.0, gdbAdapter.D_UNITSYS._LENGTH), //2
                new PreColumnSchema(STR_POLE_Z, typeof(double), false, false, false, 0.0, gdbAdapter.D_UNITSYS._LENGTH), //3

            };

            PrimaryKeyColumn = Columns[0];

            // The DB helper fills the single pole row under key 0.
            AllowAddNewRow = false;
        }
    }

    /// <summary>
    /// Root schema for the table window; it owns the three tab schemas and passes itself to them as
    /// their parent.
    /// </summary>
    public class InfiniteBoundaryTableSchema : PreTableSchema
    {
        public const string NAME = "InfiniteBoundaryTable";

        #region Singleton
        private static InfiniteBoundaryTableSchema _instance = null;

        /// <summary>
        /// Created on the first call and then shared, so every caller gets the same schema and the
        /// same tab schemas.
        /// </summary>
        public static InfiniteBoundaryTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new InfiniteBoundaryTableSchema();
            }
            return _instance;
        }
        private InfiniteBoundaryTableSchema()
        {
            Name = NAME;
            // Gives the command name "INFINITEBOUNDARYTABLE".
            CommandName = Name.ToUpper();
            DisplayName = GTS2D_adp.TM._LS("IDS_TB_INFINITE_BOUNDARY_TABLE");

            // The array indices here are the values of ID_FE, ID_GEOM and ID_POLE below; the DB
            // helper uses the same constants to index its controller array.
            InnerTableSchema = new PreTableSchema[]
            {
                new InfiniteBoundaryFETableSchema(this), //0
                new InfiniteBoundaryGeomTableSchema(this), //1
                new InfiniteBoundaryPoleTableSchema(this), //2
            };

            this.Icon = Resources.nodetable_16;
        }
        #endregion

        #region Lang
        /// <summary>
        /// Re-reads only DisplayName after the base update; the static column names are set once
        /// when their types are initialized and are not changed here.
        /// </summary>
        public override void LangUpdate()
        {
            base.LangUpdate();

            DisplayName = GTS2D_adp.TM._LS("IDS_TB_INFINITE_BOUNDARY_TABLE");
        }
        #endregion

        /// <summary>
        /// Tab indices that match the InnerTableSchema order above.
        /// </summary>
        public static readonly int ID_FE = 0;
        public static readonly int ID_GEOM = 1;
        public static readonly int ID_POLE = 2;
    }

    /// <summary>
    /// Connects the tabbed grid to the infinite-boundary data reached through
    /// DBAdapter.GetDocPoint(). Each method checks the connection first. The update methods throw
    /// when the DB is disconnected, while GetDataRow and the add, modify and delete methods return
    /// null or false.
    /// </summary>
    public class InfiniteBoundaryTableDBHelper : PreTableDBHelper
    {
        #region Additional methods
        protected override void InitializeD_CMD()
        {
            // Binds this helper to the four IFBN commands held by the base class.
            _D_CMD_ADD = D_CMD.IFBN_ADD;
            _D_CMD_MFD = D_CMD.IFBN_MFD;
            _D_CMD_MFS = D_CMD.IFBN_MFS;
            _D_CMD_DEL = D_CMD.IFBN_DEL;
        }

        #region Update
        /// <summary>
        /// Returns the keys from GetIfbnKeyList; UpdateTable later sorts each key into a tab by its
        /// object type.
        /// </summary>
        protected override UInt32[] GetKeyList()
        {
            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            
            if (!dbAdp.isConnectDB())
            {
                throw new Exception("DB is not connected");
            }

            uint[] aKey;

            dbAdp.bndrAdapter.GetIfbnKeyList(out aKey);

            return aKey;
        }

        /// <summary>
        /// Gathers boundary keys for the current selection. Selected elements give FE-tab keys at
        /// index 0, and selected curves give Geom-tab keys at index 1. Keys are appended in
        /// selection order, and no de-duplication is done here.
        /// </summary>
        protected override List<UInt32[]> GetSelectedKeyList()
        {
            DBAdapter dbAdp = DBAdapter.GetDocPoint();

            if (!dbAdp.isConnectDB())
            {
                throw new Exception("DB is not connected");
            }

            uint[] aSelFE = dbAdp.SelectControl.GetCurSelectKeyArray(SelectType._ELEMENT);
            uint[] aSelGeom = dbAdp.SelectControl.GetCurSelectKeyArray(SelectType._CURVE);

            
            uint[] aKey;

            List<UInt32> aFaceKeyTemp = new List<uint>();

            foreach (uint elemKey in aSelFE)
            {
                dbAdp.bndrAdapter.GetIfbnKeyListOnElem(elemKey, out aKey);
                aFaceKeyTemp.AddRange(aKey);
            }


            List<UInt32> aEdgeKeyTemp = new List<uint>();

            foreach (uint geomKey in aSelGeom)
            {
                dbAdp.bndrAdapter.GetIfbnKeyListOnCurv(geomKey, out aKey);
                aEdgeKeyTemp.AddRange(aKey);
            }

            // Capacity 2: one array per tab, in the same order as ID_FE and ID_GEOM.
            List<uint[]> aaKey = new List<uint[]>(2);

            aaKey.Add(aFaceKeyTemp.ToArray());
            aaKey.Add(aEdgeKeyTemp.ToArray());

            return aaKey;
        }

        /// <summary>
        /// Refreshes one boundary in its tab. The record is loaded first, and the call returns
        /// silently if it is missing. An element-side record also needs its element, whose 2D type
        /// the FE row shows, and is dropped if the element is not found. Records with any other
        /// object type touch neither tab.
        /// </summary>
        protected override void UpdateTable(UInt32 key, DBHelperCMD cmd)
        {
            DBAdapter dbAdp = DBAdapter.GetDocPoint();

            if (!dbAdp.isConnectDB())
            {
                throw new Exception("DB is not connected");
            }


            uint bndrKey = key;
            T_IFBN_CS ifbn = new T_IFBN_CS();
            if (!dbAdp.bndrAdapter.GetIfbn(bndrKey, ifbn))
            {
                return;
            }

            if (ifbn.nObjectType == CTCtrlElemCurvObjectType.V_ELEM)
            {
                T_ELEM_CS elem = new T_ELEM_CS();

                if (!dbAdp.meshAdapter.GetElem(ifbn.nGeomID, elem))
                {
                    return;
                }

                _FETable.Update(key, cmd, _FETable.DBDataToDataRow(key, ifbn, elem));
            }
            else if (ifbn.nObjectType == CTCtrlElemCurvObjectType.V_CURV)
            {
                _GeomTable.Update(key, cmd, _GeomTable.DBDataToDataRow(key, ifbn));
            }

            // On INIT the pole record is also loaded, but only after the boundary record (and, for
            // FE, its element) was found, because the earlier returns skip this block. The first
            // time, the pole row is added under key 0 and kept in _poleDr. Later INIT calls only
            // call SetGridData, so the pole tab keeps a single row.
            if (cmd == DBHelperCMD.INIT)
            {
                T_POLE_CS pole = new T_POLE_CS();
                 
                if (!dbAdp.bndrAdapter.GetPole(pole))
                {
                    return;
                }
                var temp = _PoleTable.DBDataToDataRow(0, pole);
                
                if (_poleDr == null)
                {
                    _poleDr = temp;
                    _PoleTable.Update(0, cmd, temp);                 
                }
                else
                {
                    _PoleTable.SetGridData();
                }

            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Picks the three tab controllers out of the array by the schema's tab IDs, so the array
        /// must hold them in that order.
        /// </summary>
        public InfiniteBoundaryTableDBHelper(PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl)
            : base(tableCtrl, aTabbedCtrl)
        {
            _FETable = aTabbedCtrl[InfiniteBoundaryTableSchema.ID_FE];
            _GeomTable = aTabbedCtrl[InfiniteBoundaryTableSchema.ID_GEOM];
            _PoleTable = aTabbedCtrl[InfiniteBoundaryTableSchema.ID_POLE];
        }

        #region Member Variable
        private ITabbedTableCtrl _FETable;
        private ITabbedTableCtrl _GeomTable;
        private ITabbedTableCtrl _PoleTable = null;

        /// <summary>
        /// The pole row created by the first INIT update; a non-null value means the pole tab
        /// already has its row.
        /// </summary>
        private DataRow _poleDr = null;
        #endregion

        #region Override

        /// <summary>
        /// Builds a row for one key in the given tab. The element is looked up only for the FE tab,
        /// which needs it for the 2D type. Other tabs receive null as the second item and use only
        /// the record.
        /// </summary>
        public override DataRow GetDataRow(uint Key, ITabbedTableCtrl table)
        {
            DBAdapter dbAdp = DBAdapter.GetDocPoint();

            if (!dbAdp.isConnectDB())
            {
                return null;
            }

            T_IFBN_CS ifbn = new T_IFBN_CS();
            if (!dbAdp.bndrAdapter.GetIfbn(Key, ifbn))
            {
                return null;
            }

            T_ELEM_CS elem = null;
            if (table == _FETable)
            {
                elem = new T_ELEM_CS();
                if (!dbAdp.meshAdapter.GetElem(ifbn.nGeomID, elem))
                {
                    return null;
                }
            }

            return table.DBDataToDataRow(Key, ifbn, elem);
        }

        #region Add
        /// <summary>
        /// Adds one record, and Key receives the new key from AddIfbn. Returns false when the DB is
        /// disconnected or when DBData is not a T_IFBN_CS.
        /// </summary>
        public override bool AddDBDataToDB(ref uint Key, object DBData)
        {
            DBAdapter dbAdp = DBAdapter.GetDocPoint();

            if (!dbAdp.isConnectDB())
            {
                return false;
            }

            T_IFBN_CS ifbn = DBData as T_IFBN_CS;

            if (ifbn == null)
            {
                return false;
            }

            bool bRes = dbAdp.bndrAdapter.AddIfbn(ifbn, out Key);

            return bRes;
        }

        /// <summary>
        /// Bulk add. Both arrays must be the same length, and every item must be a T_IFBN_CS, or
        /// nothing is added. aKey is passed to AddIfbn by ref.
        /// </summary>
        public override bool AddDBDataToDB(ref UInt32[] aKey, object[] aDBdata)
        {
            if (aKey.Length != aDBdata.Length)
            {
                return false;
            }

            DBAdapter dbAdp = DBAdapter.GetDocPoint();

            if (!dbAdp.isConnectDB())
            {
                return false;
            }

            T_IFBN_CS[] aIfbn = new T_IFBN_CS[aDBdata.Length];

            T_IFBN_CS ifbn = new T_IFBN_CS();
            
            for (int i = 0; i < aDBdata.Length; i++)
            {
                aIfbn[i] = aDBdata[i] as T_IFBN_CS;
                if (aIfbn[i] == null)
                {
                    return false;
                }
            }


            bool bRes = dbAdp.bndrAdapter.AddIfbn(aIfbn, ref aKey);

            return bRes;
        }
        #endregion

        #region Modify
        /// <summary>
        /// Key 0 is reserved for the pole row, so it goes to ModifyPole with a T_POLE_CS. Any other
        /// key is a boundary and goes to ModifyIfbn. PreKey is not used.
        /// </summary>
        public override bool ModifyDBDataOnDB(UInt32 Key, uint PreKey, object DBData)
        {
            DBAdapter dbAdp = DBAdapter.GetDocPoint();

            if (!dbAdp.isConnectDB())
            {
                return false;
            }

            bool bRes;

            if (Key == 0)
            {
                T_POLE_CS pole = DBData as T_POLE_CS;

                if (pole == null)
                {
                    return false;
                }

                bRes = dbAdp.bndrAdapter.ModifyPole(pole);
            }
            else
            {
                T_IFBN_CS ifbn = DBData as T_IFBN_CS;

                if (ifbn == null)
                {
                    return false;
                }

                bRes = dbAdp.bndrAdapter.ModifyIfbn(Key, ifbn);
            }


            return bRes;
        }

        /// <summary>
        /// Bulk modify for boundaries only. Every item must be a T_IFBN_CS, which is checked before
        /// the connection, and the pole is not handled here.
        /// </summary>
        public override bool ModifyDBDataOnDB(UInt32[] aKey, uint[] aPreKey, object[] aDBData)
        {
            T_IFBN_CS[] aIfbn = new T_IFBN_CS[aDBData.Length];

            for (int i = 0; i < aDBData.Length; i++)
            {
                aIfbn[i] = aDBData[i] as T_IFBN_CS;

                if (aIfbn[i] == null)
                {
                    return false;
                }
            }


            DBAdapter dbAdp = DBAdapter.GetDocPoint();

            if (!dbAdp.isConnectDB())
            {
                return false;
            }

            return dbAdp.bndrAdapter.ModifyIfbn(aKey, aIfbn);
        }
        #endregion

        #region Del
        /// <summary>
        /// Deletes one boundary by key through DelIfbn; the pole has no delete path here.
        /// </summary>
        public override bool DelDBDataFromDB(UInt32 Key)
        {
            DBAdapter dbAdp = DBAdapter.GetDocPoint();

            if (!dbAdp.isConnectDB())
            {
                return false;
            }

            bool bRes = dbAdp.bndrAdapter.DelIfbn(Key);

            return bRes;
        }

        /// <summary>
        /// Bulk delete through DelIfbn; returns false when the DB is disconnected.
        /// </summary>
        public override bool DelDBDataFromDB(uint[] aKey)
        {
            DBAdapter dbAdp = DBAdapter.GetDocPoint();

            if (!dbAdp.isConnectDB())
            {
                return false;
            }

            bool bRes = dbAdp.bndrAdapter.DelIfbn(aKey);

            return bRes;
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// FE tab controller for infinite boundaries; each row holds a boundary set, an element and its
    /// side, with no load values.
    /// </summary>
    public class InfiniteBoundaryTableFECtrl : TabbedPreTableCtrl
    {
        public InfiniteBoundaryTableFECtrl(PreTableCtrl tableCtrl, PreTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        {
        }

        protected override void InitializeStyle()
        {
            base.InitializeStyle();
        }

        /// <summary>
        /// The object type is fixed to V_ELEM; the 2D-type column is display-only and is not
        /// stored.
        /// </summary>
        protected override object DataRowToDBdata(DataRow dr)
        {
            T_IFBN_CS ifbn = new T_IFBN_CS();
            ifbn.BsetK = (uint)dr[InfiniteBoundaryFETableSchema.STR_BOUNDARY_SET];
            ifbn.nObjectType = CTCtrlElemCurvObjectType.V_ELEM;
            ifbn.nGeomID = (uint)dr[InfiniteBoundaryFETableSchema.STR_ELEMENT];
            ifbn.nSide = (int)dr[InfiniteBoundaryFETableSchema.STR_SIDE];

            return ifbn;
        }

        /// <summary>
        /// Needs the record in aDBdata[0] and its element in aDBdata[1]; returns null if either is
        /// missing.
        /// </summary>
        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            T_IFBN_CS ifbn = aDBdata[0] as T_IFBN_CS;
            if (ifbn == null)
            {
                return null;
            }

            T_ELEM_CS elem = aDBdata[1] as T_ELEM_CS;
            if (elem == null)
            {
                return null;
            }

            DataRow dr = _dt.NewRow();
            dr[InfiniteBoundaryFETableSchema.STR_KEY] = Key;
            dr[InfiniteBoundaryFETableSchema.STR_BOUNDARY_SET] = ifbn.BsetK;
            dr[InfiniteBoundaryFETableSchema.STR_ELEMENT] = ifbn.nGeomID;
            
            int cur2DType = CTCtrlElem2DType.Get2DType(elem.aNodeK.Count, elem.aInfoK.Count, elem.nType);
            // Linear and quadratic triangles are stored as null, the same as an unknown type (-1).
            // Only other element types keep a 2D type for the Side cell.
            if (cur2DType == -1 || cur2DType == CTCtrlElem2DType.V_TRI || cur2DType == CTCtrlElem2DType.V_Q_TRI)
            {
                dr[SurfaceFluxFETableSchema.STR_ELEM_2D_TYPE] = DBNull.Value;
            }
            else
            {
                dr[SurfaceFluxFETableSchema.STR_ELEM_2D_TYPE] = cur2DType;
            }


            dr[InfiniteBoundaryFETableSchema.STR_SIDE] = ifbn.nSide;


            return dr;
        }

        /// <summary>
        /// When the element ID is edited, recomputes the 2D type with the same rule as
        /// DBDataToDataRow and refreshes the grid so the Side cell is restyled. Null is written
        /// when the value is not a uint, the element cannot be found, or it is triangular or
        /// unknown.
        /// </summary>
        protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {

            if (colIndex == NameToModelColIndex(InfiniteBoundaryFETableSchema.STR_ELEMENT))
            {
                if (dataValue == DBNull.Value || !(dataValue is UInt32))
                {
                    GridManager.SetDataValue(rowIndex, InfiniteBoundaryFETableSchema.STR_ELEM_2D_TYPE, DBNull.Value);
                }
                else
                {
                    uint elemID = (uint)dataValue;
                    DBAdapter dbAdp = DBAdapter.GetDocPoint();
                    T_ELEM_CS elem = new T_ELEM_CS();
                    if (!dbAdp.meshAdapter.GetElem(elemID, elem))
                    {
                        GridManager.SetDataValue(rowIndex, InfiniteBoundaryFETableSchema.STR_ELEM_2D_TYPE, DBNull.Value);
                    }
                    else
                    {
                        int cur2DType = CTCtrlElem2DType.Get2DType(elem.aNodeK.Count, elem.aInfoK.Count, elem.nType);
                        if (cur2DType == -1 || cur2DType == CTCtrlElem2DType.V_TRI || cur2DType == CTCtrlElem2DType.V_Q_TRI)
                        {
                            GridManager.SetDataValue(rowIndex, InfiniteBoundaryFETableSchema.STR_ELEM_2D_TYPE, DBNull.Value);
                        }
                        else
                        {
                            GridManager.SetDataValue(rowIndex, InfiniteBoundaryFETableSchema.STR_ELEM_2D_TYPE, cur2DType);
                        }
                    }
                }
                GridManager.Refresh();
            }
        }

        /// <summary>
        /// Hidden columns are skipped before any styling, and header rows get only the base style.
        /// </summary>
        protected override void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
        {
            if (GridManager.GetGridModel().HideCols[e.ColIndex])
            {
                return;
            }

            base.OnPrepareViewStyleInfo(e);

            int baseRow = GridManager.GetRowHeaderCount();
            if (e.RowIndex >= baseRow)
            {
                if (e.ColIndex == NameToModelColIndex(InfiniteBoundaryFETableSchema.STR_SIDE))
                {
                    object elem2DTypeObj = GridManager.GetDataValue(e.RowIndex, InfiniteBoundaryFETableSchema.STR_ELEM_2D_TYPE);
                    // A missing 2D type, which covers triangles and unknown elements, disables the
                    // Side cell.
                    if (elem2DTypeObj == DBNull.Value || !(elem2DTypeObj is Int32))
                    {
                        SetStyleDisable(e.Style);
                        return;
                    }

                    int elem2DType = (int)elem2DTypeObj;
                    CTCtrlSide sideCmb = _dicCTCtrl[InfiniteBoundaryFETableSchema.STR_SIDE] as CTCtrlSide;

                    // Triangles are disabled here as well. Quads get the quad side list, and other
                    // types keep the base data source.
                    if (elem2DType == CTCtrlElem2DType.V_TRI ||
                        elem2DType == CTCtrlElem2DType.V_Q_TRI)
                    {
                        SetStyleDisable(e.Style);
                    }
                    else if (elem2DType == CTCtrlElem2DType.V_QUAD ||
                        elem2DType == CTCtrlElem2DType.V_Q_QUAD)
                    {
                        e.Style.DataSource = sideCmb.DtQuad;
                    }
                }
            }
        }
    }
}
