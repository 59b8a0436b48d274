/*
 * Converts between element records (T_ELEM_CS) and the rows of two editable grid tabs, and
 * supplies the combo-box cell types those grids use. Interface elements carry four node keys plus,
 * for the quadratic variant, two extra keys in the info list. The other element kinds (spring,
 * elastic link, rigid link) carry either one node or a comma-separated node list. Attribute combo
 * boxes fill themselves from the open database through DBAdapter.GetDocPoint(), keeping only keys
 * whose property type fits the tab. Type combo boxes use fixed tables of codes and display names,
 * and the grids grey out node cells that the row's type does not use.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using gdbAdapter;
using GTS2D_adp;

namespace GarbeRex
{
    #region TableInterface
    /// <summary>
    /// Grid tab for interface elements. The type column holds a boxed int from
    /// CTCtrlElemInterfaceType, and it decides how many node columns a row maps to.
    /// </summary>
    public class ElementTableInterfaceCtrl : TabbedPreTableCtrl
    {
        public ElementTableInterfaceCtrl(PreTableCtrl tableCtrl,PreTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPreComponent table)
            : base(tableCtrl,schema,table)
        {
        }

        /// <summary>
        /// Builds an element from a grid row. The attribute and type cells must hold boxed uint and
        /// int values; DBNull or any other boxed type makes the unboxing throw
        /// InvalidCastException. For a type that is neither V_LINE nor V_Q_LINE, the element is
        /// returned with no node keys and with nType left as the T_ELEM_CS constructor set it.
        /// </summary>
        protected override object DataRowToDBdata(DataRow dr)
        {
            T_ELEM_CS des = new T_ELEM_CS();
            des.SproK = (uint)dr[ElementInterfaceTableSchema.STR_ATTRIBUTE];
            int nType = (int)dr[ElementInterfaceTableSchema.STR_TYPE];

            if (nType == CTCtrlElemInterfaceType.V_LINE)
            {
                // NODE1..NODE4 map to aNodeK in order, and DBDataToDataRow reads them back by the
                // same indices 0..3.
                des.aNodeK.Add((uint)dr[ElementInterfaceTableSchema.STR_NODE1]);
                des.aNodeK.Add((uint)dr[ElementInterfaceTableSchema.STR_NODE2]);
                des.aNodeK.Add((uint)dr[ElementInterfaceTableSchema.STR_NODE3]);
                des.aNodeK.Add((uint)dr[ElementInterfaceTableSchema.STR_NODE4]);

                des.nType = T_ELEM_CS._D_ELEM_TYPE_2D_INTERFACE;
            }
            else if (nType == CTCtrlElemInterfaceType.V_Q_LINE)
            {
                des.aNodeK.Add((uint)dr[ElementInterfaceTableSchema.STR_NODE1]);
                des.aNodeK.Add((uint)dr[ElementInterfaceTableSchema.STR_NODE2]);
                des.aNodeK.Add((uint)dr[ElementInterfaceTableSchema.STR_NODE3]);
                des.aNodeK.Add((uint)dr[ElementInterfaceTableSchema.STR_NODE4]);

                // In the quadratic variant, NODE5 and NODE6 go into aInfoK rather than aNodeK.
                // This split of counts (4 node keys, 2 info keys) is what GetIntfType receives
                // when the row is rebuilt.
                des.aInfoK.Add((uint)dr[ElementInterfaceTableSchema.STR_NODE5]);
                des.aInfoK.Add((uint)dr[ElementInterfaceTableSchema.STR_NODE6]);

                des.nType = T_ELEM_CS._D_ELEM_TYPE_2D_INTERFACE;
            }
            return des;

        }
        /// <summary>
        /// Builds a grid row from a database element. aDBdata[0] must be the element and aDBdata[1]
        /// its property record, or the method returns null. Here the property record only gates the
        /// conversion; the type shown is derived from the element's own key counts and nType.
        /// </summary>
        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            T_ELEM_CS elem = aDBdata[0] as T_ELEM_CS;
            if (elem == null) return null;
            T_SPRO_D_CS spro = aDBdata[1] as T_SPRO_D_CS;
            if (spro == null) return null;

            DataRow dr = _dt.NewRow();
            dr[ElementInterfaceTableSchema.STR_ID] = Key;
            dr[ElementInterfaceTableSchema.STR_ATTRIBUTE] = elem.SproK;

            // The type is recomputed from the list sizes each time, not stored separately. A
            // V_LINE or V_Q_LINE result requires aNodeK to hold at least four keys (and aInfoK two
            // for V_Q_LINE), because the indexing below throws ArgumentOutOfRangeException on a
            // shorter list.
            int nType = CTCtrlElemInterfaceType.GetIntfType(elem.aNodeK.Count, elem.aInfoK.Count, elem.nType);
            dr[ElementInterfaceTableSchema.STR_TYPE] = nType;
            if (nType == CTCtrlElemInterfaceType.V_LINE)
            {
                dr[ElementInterfaceTableSchema.STR_NODE1] = elem.aNodeK[0];
                dr[ElementInterfaceTableSchema.STR_NODE2] = elem.aNodeK[1];
                dr[ElementInterfaceTableSchema.STR_NODE3] = elem.aNodeK[2];
                dr[ElementInterfaceTableSchema.STR_NODE4] = elem.aNodeK[3];

            }
            else if (nType == CTCtrlElemInterfaceType.V_Q_LINE)
            {
                dr[ElementInterfaceTableSchema.STR_NODE1] = elem.aNodeK[0];
                dr[ElementInterfaceTableSchema.STR_NODE2] = elem.aNodeK[1];
                dr[ElementInterfaceTableSchema.STR_NODE3] = elem.aNodeK[2];
                dr[ElementInterfaceTableSchema.STR_NODE4] = elem.aNodeK[3];

                dr[ElementInterfaceTableSchema.STR_NODE5] = elem.aInfoK[0];
                dr[ElementInterfaceTableSchema.STR_NODE6] = elem.aInfoK[1];
            }
            return dr;
        }
        /// <summary>
        /// A type change alters which node columns are disabled, so the grid is refreshed to rerun
        /// OnPrepareViewStyleInfo on every visible cell. Other columns need no refresh.
        /// </summary>
        protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            if (colIndex == NameToModelColIndex(ElementInterfaceTableSchema.STR_TYPE))
            {
                this.GridManager.Refresh();
            }
        }
        /// <summary>
        /// Runs once per cell as it is drawn. It disables NODE5 and NODE6 on rows whose type is
        /// V_LINE, because only the quadratic variant fills them.
        /// </summary>
        protected override void OnPrepareViewStyleInfo(Syncfusion.Windows.Forms.Grid.GridPrepareViewStyleInfoEventArgs e)
        {
            // Hidden columns return before the base styling is applied, so they get no style
            // changes from this class or from the base.
            if (GridManager.GetGridModel().HideCols[e.ColIndex])
            {
                return;
            }
            base.OnPrepareViewStyleInfo(e);               

            int nRowHeaderCount = this.GridManager.GetRowHeaderCount();
            // Header rows carry no type value, so only data rows go on to the type lookup.
            if (e.RowIndex < nRowHeaderCount)
            {
                return;
            }
            // The ID, attribute and type columns are never disabled by type, so they skip the
            // lookup of the row's type.
            if (e.ColIndex == NameToModelColIndex(ElementInterfaceTableSchema.STR_ID) ||
                e.ColIndex == NameToModelColIndex(ElementInterfaceTableSchema.STR_ATTRIBUTE) ||
                e.ColIndex == NameToModelColIndex(ElementInterfaceTableSchema.STR_TYPE))
            {
                return;
            }

            object objType = this.GridManager.GetDataValue(e.RowIndex, ElementInterfaceTableSchema.STR_TYPE);
            // A new or cleared row may hold DBNull, or a value boxed as another type, in the type
            // column. Such rows keep the base style, so all their node columns stay editable.
            if (objType == DBNull.Value ||
                objType.GetType() != typeof(int))
            {
                return;
            }
            int nType =  (int)objType;

            // Example: a row with type V_LINE draws NODE1..NODE4 normally and NODE5/NODE6
            // disabled. A V_Q_LINE row leaves all six node cells enabled.
            if (e.ColIndex == NameToModelColIndex(ElementInterfaceTableSchema.STR_NODE5))
            {
                if (nType == CTCtrlElemInterfaceType.V_LINE)
                {
                    SetStyleDisable(e.Style);

                }


            }
            else if (e.ColIndex == NameToModelColIndex(ElementInterfaceTableSchema.STR_NODE6))
            {
                if (nType == CTCtrlElemInterfaceType.V_LINE)
                {
                    SetStyleDisable(e.Style);

                }
            }
        }
    }
    #endregion

    #region TableETC
    /// <summary>
    /// Grid tab for spring, elastic-link and rigid-link elements. The type column holds a boxed
    /// uint taken from the selected property, and it decides whether the single NODE column or the
    /// NODE_LIST text column is used.
    /// </summary>
    public class ElementTableETCCtrl : TabbedPreTableCtrl
    {
        public ElementTableETCCtrl(PreTableCtrl tableCtrl,PreTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPreComponent table)
            : base(tableCtrl,schema, table)
        {
        }

        /// <summary>
        /// Unlike the interface tab, the type here is unboxed as uint, so the type cell must hold a
        /// uint (as written by OnCellChanged and DBDataToDataRow).
        /// </summary>
        protected override object DataRowToDBdata(DataRow dr)
        {
            T_ELEM_CS des = new T_ELEM_CS();
            des.SproK = (uint)dr[ElementETCTableSchema.STR_ATTRIBUTE];
            uint nType = (uint)dr[ElementETCTableSchema.STR_TYPE];
            // A spring is a 0D element built from exactly the one NODE cell.
            if (nType == CTCtrlElemETCType.V_PSPR)
            {
                des.aNodeK.Add((uint)dr[ElementETCTableSchema.STR_NODE]);
                des.nType = T_ELEM_CS._D_ELEM_TYPE_0D;

            }
            else
            {
                // Every non-spring type parses NODE_LIST. If the text has any part that does not
                // parse, StringToNodeKList returns an empty list and the element gets no nodes. A
                // type that is neither V_ELNK nor V_RLNK still gets the parsed nodes but keeps the
                // constructor's nType.
                des.aNodeK.AddRange(StringToNodeKList((string)dr[ElementETCTableSchema.STR_NODE_LIST]));
                if (nType == CTCtrlElemETCType.V_ELNK)
                {
                    des.nType = T_ELEM_CS._D_ELEM_TYPE_1D_ELINK;
                }
                else if (nType == CTCtrlElemETCType.V_RLNK)
                {
                    des.nType = T_ELEM_CS._D_ELEM_TYPE_1D_RLINK;
                }
            }
            return des;

        }
        /// <summary>
        /// Same argument contract as the interface tab: element first, property record second, else
        /// null. Here the property record matters, because its nElemType, not the element, sets the
        /// type column and picks which node column is filled.
        /// </summary>
        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            T_ELEM_CS elem = aDBdata[0] as T_ELEM_CS;
            if (elem == null) return null;
            T_SPRO_D_CS spro = aDBdata[1] as T_SPRO_D_CS;
            if (spro == null) return null;

            DataRow dr = _dt.NewRow();
            dr[ElementETCTableSchema.STR_ID] = Key;
            dr[ElementETCTableSchema.STR_ATTRIBUTE] = elem.SproK;
            dr[ElementETCTableSchema.STR_TYPE] = spro.nElemType;
            if (spro.nElemType == CTCtrlElemETCType.V_PSPR)
            {
                // A spring row shows only the first node key, so the element must hold at least
                // one node. Any further keys are not displayed.
                dr[ElementETCTableSchema.STR_NODE] = elem.aNodeK[0];

            }
            else
            {
                // Example: aNodeK {3, 7, 12} becomes the text "3,7,12".
                dr[ElementETCTableSchema.STR_NODE_LIST] = NodeKListToString(elem.aNodeK);
            }
            return dr;
        }
        /// <summary>
        /// The single separator shared by NodeKListToString and StringToNodeKList, so that text
        /// written by one parses in the other.
        /// </summary>
        static readonly char[] delemeter = new char[] { ',' };
        /// <summary>
        /// Joins the keys with a comma between neighbours but none after the last one. An empty
        /// list gives an empty string.
        /// </summary>
        string NodeKListToString(List<uint> nodeKList)
        {
            StringBuilder sbuilder = new StringBuilder();
            for (int i = 0; i < nodeKList.Count; ++i)
            {
                sbuilder.Append(nodeKList[i]);
                if ((i + 1) != nodeKList.Count)
                {
                    sbuilder.Append(delemeter);
                }
            }
            return sbuilder.ToString();
        }
        /// <summary>
        /// Splits on commas and parses each part as uint, all or nothing. Example: "3,7,12" gives
        /// {3,7,12} and "3, 7" gives {3,7}, since uint.Parse accepts surrounding spaces by default.
        /// "3,,7", "3,x" or "-1" fail on one part, and the empty string splits into one empty part
        /// and fails too.
        /// </summary>
        List<uint> StringToNodeKList(string strNodeList)
        {
            string[] aStrNodK = strNodeList.Split(delemeter);
            List<uint> nodeKList = new List<uint>();

            try
            {
                for (int i = 0; i < aStrNodK.Length; i++)
                {
                    nodeKList.Add(uint.Parse(aStrNodK[i]));
                }
            }
            catch (Exception )
            {
                // Clearing here discards keys already parsed before the failing part, so the
                // caller never gets a partial list.
                nodeKList.Clear();
            }
            return nodeKList;
        }


        /// <summary>
        /// Picking a property in the attribute column copies that property's element type into the
        /// type column. This keeps the type consistent with the attribute, then refreshes so the
        /// disabled cells are recomputed.
        /// </summary>
        protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            if (colIndex == NameToModelColIndex(ElementETCTableSchema.STR_ATTRIBUTE))
            {
                DBAdapter adp = DBAdapter.GetDocPoint();
                if (false == adp.isConnectDB())
                {
                    // With no open database, or a key that GetSpro cannot resolve, the type cell
                    // is left unchanged.
                    return;
                }
                // The unboxing requires the changed value to be a boxed uint, the value type of
                // the attribute combo box's table.
                uint key = (uint)dataValue;
                T_SPRO_D_CS spro = new T_SPRO_D_CS();
                if (false == adp.attrAdapter.GetSpro(key, spro))
                {
                    return;
                }
                this.GridManager.SetDataValue(rowIndex, ElementETCTableSchema.STR_TYPE, spro.nElemType);
                this.GridManager.Refresh();
            }
        }
        /// <summary>
        /// Disables the node column that the row's type does not use: NODE_LIST for springs, and
        /// NODE for elastic and rigid links.
        /// </summary>
        protected override void OnPrepareViewStyleInfo(Syncfusion.Windows.Forms.Grid.GridPrepareViewStyleInfoEventArgs e)
        {

            // Hidden columns return before any styling, the same as in the interface tab.
            if (GridManager.GetGridModel().HideCols[e.ColIndex])
            {
                return;
            }

            base.OnPrepareViewStyleInfo(e);               

            int nRowHeaderCount = this.GridManager.GetRowHeaderCount();
            if (e.RowIndex < nRowHeaderCount)
            {
                return;
            }

            object objType = this.GridManager.GetDataValue(e.RowIndex, ElementETCTableSchema.STR_TYPE);
            // The check requires a boxed uint, the same type DataRowToDBdata unboxes. An int or
            // DBNull in the type cell leaves every column enabled.
            if (objType == DBNull.Value ||
                objType.GetType() != typeof(uint))
            {
                return;
            }
            uint nType = (uint)objType;

            if (e.ColIndex == NameToModelColIndex(ElementETCTableSchema.STR_NODE_LIST))
            {
                if (nType == CTCtrlElemETCType.V_PSPR)
                {
                    SetStyleDisable(e.Style);

                }


            }
            else if (e.ColIndex == NameToModelColIndex(ElementETCTableSchema.STR_NODE))
            {
                // Example: type 6 (V_ELNK) disables NODE and leaves NODE_LIST editable, while type
                // 5 (V_PSPR) does the reverse.
                if (nType == CTCtrlElemETCType.V_ELNK ||
                    nType == CTCtrlElemETCType.V_RLNK)
                {
                    SetStyleDisable(e.Style);

                }
            }
        }
    }
    #endregion

    #region Attribute Controll
    /// <summary>
    /// Combo-box cell that lists the properties whose element type counts as 1D under
    /// CTCtrlElem1DType.Is1DType. Each entry has the property key as its value and the property
    /// name as its display text.
    /// </summary>
    public class CTCtrlElem1DAttribute : CellTypeDBConnectCtrl
    {
        public static CTCtrlElem1DAttribute CreateInstance(Syncfusion.Windows.Forms.Grid.GridStyleInfo style)
        {
            return new CTCtrlElem1DAttribute(style);
        }
        public CTCtrlElem1DAttribute(Syncfusion.Windows.Forms.Grid.GridStyleInfo style)
            : base(style)
        {
        }
        /// <summary>
        /// The style, the empty uint/string table and the data source binding are all in place
        /// before base.Initialize() runs.
        /// </summary>
        public override void Initialize()
        {
            _style.CellType = Syncfusion.Windows.Forms.Grid.GridCellTypeName.ComboBox;
            _style.ExclusiveChoiceList = true;
            _style.ValueMember = DataTableHelper.ValueMember;
            _style.DisplayMember = DataTableHelper.DisplayMember;

            _dt = GetEmptyDataTable(typeof(uint), typeof(string));
            this._style.DataSource = _dt;
            base.Initialize();
        }

        /// <summary>
        /// Assigns the property (SPRO) command codes to the base fields. The ETC and interface
        /// attribute cells use the same codes; only the 2D cell uses the GMAT codes.
        /// </summary>
        protected override void InitializeD_CMD()
        {
            _D_CMD_ADD = D_CMD.SPRO_ADD;
            _D_CMD_MFD = D_CMD.SPRO_MFD;
            _D_CMD_MFS = D_CMD.SPRO_MFS;
            _D_CMD_DEL = D_CMD.SPRO_DEL;
        }

        /// <summary>
        /// Returns null when no database is open. Otherwise it loads every property key and keeps
        /// those that pass Is1DType, so interface-typed and ETC-typed properties are left out.
        /// </summary>
        protected override uint[] GetKeyList()
        {
            DBAdapter adp = DBAdapter.GetDocPoint();
            if (false == adp.isConnectDB())
            {
                return null;
            }
            uint[] aSproK;
            uint[] aBasemK;
            adp.attrAdapter.GetSproKeyList(out aSproK, out aBasemK);

            int iCnt = aSproK.Length;
            int iBase = aBasemK.Length;
            List<uint> list = new List<uint>();
            for (int i = 0; i < aSproK.Length; i++)
            {
                T_SPRO_D_CS d = new T_SPRO_D_CS();
                // The GetSpro result is not checked. A key it cannot load is kept or dropped by
                // whatever nElemType the new T_SPRO_D_CS holds.
                adp.attrAdapter.GetSpro(aSproK[i], d);
                if ( CTCtrlElem1DType.Is1DType(d.nElemType))
                {
                    list.Add(aSproK[i]);
                }
            }
            return list.ToArray();
        }
        /// <summary>
        /// Builds one combo row (key, name) for a property. It returns null when there is no
        /// database, when the key is unknown, or when its type is not 1D, so the key gets no row
        /// from here.
        /// </summary>
        protected override DataRow GetDataRow(uint key)
        {
            DBAdapter adp = DBAdapter.GetDocPoint();
            if (false == adp.isConnectDB())
            {
                return null;
            }

            T_SPRO_D_CS d = new T_SPRO_D_CS();
            if (false == adp.attrAdapter.GetSpro(key, d))
            {
                return null;
            }
            if (false == CTCtrlElem1DType.Is1DType(d.nElemType))
            {
                return null;
            }

            DataRow dr = _dt.NewRow();
            dr[DataTableHelper.ValueMember] = key;
            dr[DataTableHelper.DisplayMember] = d.strName;

            return dr;
        }
    }
    /// <summary>
    /// Combo-box cell listing the properties whose element type is one of the spring or link codes
    /// in CTCtrlElemETCType. It follows the same flow as the 1D attribute cell with a different
    /// filter.
    /// </summary>
    public class CTCtrlElemETCAttribute : CellTypeDBConnectCtrl
    {
        public static CTCtrlElemETCAttribute CreateInstance(Syncfusion.Windows.Forms.Grid.GridStyleInfo style)
        {
            return new CTCtrlElemETCAttribute(style);
        }
        public CTCtrlElemETCAttribute(Syncfusion.Windows.Forms.Grid.GridStyleInfo style)
            : base(style)
        {
        }
        public override void Initialize()
        {
            _style.CellType = Syncfusion.Windows.Forms.Grid.GridCellTypeName.ComboBox;
            _style.ExclusiveChoiceList = true;
            _style.ValueMember = DataTableHelper.ValueMember;
            _style.DisplayMember = DataTableHelper.DisplayMember;

            _dt = GetEmptyDataTable(typeof(uint), typeof(string));
            this._style.DataSource = _dt;
            base.Initialize();
        }
        protected override void InitializeD_CMD()
        {
            _D_CMD_ADD = D_CMD.SPRO_ADD;
            _D_CMD_MFD = D_CMD.SPRO_MFD;
            _D_CMD_MFS = D_CMD.SPRO_MFS;
            _D_CMD_DEL = D_CMD.SPRO_DEL;
        }

        /// <summary>
        /// Keeps only properties for which IsETCType holds, that is types 5, 6 and 7. Returns null
        /// without a database connection.
        /// </summary>
        protected override uint[] GetKeyList()
        {
            DBAdapter adp = DBAdapter.GetDocPoint();
            if (false == adp.isConnectDB())
            {
                return null;
            }
            uint[] aSproK;
            uint[] aBasemK;
            adp.attrAdapter.GetSproKeyList(out aSproK, out aBasemK);

            int iCnt = aSproK.Length;
            int iBase = aBasemK.Length;
            List<uint> list = new List<uint>();
            for (int i = 0; i < aSproK.Length; i++)
            {
                T_SPRO_D_CS d = new T_SPRO_D_CS();
                adp.attrAdapter.GetSpro(aSproK[i], d);
                if (CTCtrlElemETCType.IsETCType(d.nElemType))
                {
                    list.Add(aSproK[i]);
                }
            }

            return list.ToArray();
        }
        /// <summary>
        /// Returns null for unknown keys and for properties outside the spring and link types, the
        /// same filter as GetKeyList.
        /// </summary>
        protected override DataRow GetDataRow(uint key)
        {
            DBAdapter adp = DBAdapter.GetDocPoint();
            if (false == adp.isConnectDB())
            {
                return null;
            }

            T_SPRO_D_CS d = new T_SPRO_D_CS();
            if (false == adp.attrAdapter.GetSpro(key, d))
            {
                return null;
            }
            if (false == CTCtrlElemETCType.IsETCType(d.nElemType))
            {
                return null;
            }

            DataRow dr = _dt.NewRow();
            dr[DataTableHelper.ValueMember] = key;
            dr[DataTableHelper.DisplayMember] = d.strName;

            return dr;
        }
    }
    /// <summary>
    /// Combo-box cell listing the material records read through GetGmatKeyList and GetGmatBase. Its
    /// key list is not filtered by type.
    /// </summary>
    public class CTCtrlElem2DAttribute : CellTypeDBConnectCtrl
    {
        public static CTCtrlElem2DAttribute CreateInstance(Syncfusion.Windows.Forms.Grid.GridStyleInfo style)
        {
            return new CTCtrlElem2DAttribute(style);
        }
        public CTCtrlElem2DAttribute(Syncfusion.Windows.Forms.Grid.GridStyleInfo style)
            : base(style)
        {
        }
        public override void Initialize()
        {
            _style.CellType = Syncfusion.Windows.Forms.Grid.GridCellTypeName.ComboBox;
            _style.ExclusiveChoiceList = true;
            _style.ValueMember = DataTableHelper.ValueMember;
            _style.DisplayMember = DataTableHelper.DisplayMember;

            _dt = GetEmptyDataTable(typeof(uint), typeof(string));
            this._style.DataSource = _dt;
            base.Initialize();
        }

        protected override void InitializeD_CMD()
        {
            _D_CMD_ADD = D_CMD.GMAT_ADD;
            _D_CMD_MFD = D_CMD.GMAT_MFD;
            _D_CMD_MFS = D_CMD.GMAT_MFS;
            _D_CMD_DEL = D_CMD.GMAT_DEL;
        }

        /// <summary>
        /// Returns every key from GetGmatKeyList as is. The second out array is read but does not
        /// affect the result.
        /// </summary>
        protected override uint[] GetKeyList()
        {
            DBAdapter adp = DBAdapter.GetDocPoint();
            if (false == adp.isConnectDB())
            {
                return null;
            }
            uint[] aGmatK;
            uint[] aBasemK;
            adp.attrAdapter.GetGmatKeyList(out aGmatK, out aBasemK);

            int iCnt = aGmatK.Length;
            int iBase = aBasemK.Length;

            return aGmatK;
        }
        /// <summary>
        /// Builds a (key, name) row from the record's base data. Returns null when there is no
        /// database or GetGmatBase fails for the key.
        /// </summary>
        protected override DataRow GetDataRow(uint key)
        {
            DBAdapter adp = DBAdapter.GetDocPoint();
            if (false == adp.isConnectDB())
            {
                return null;
            }

            T_GMAT_BASE_CS d = new T_GMAT_BASE_CS();
            if (false == adp.attrAdapter.GetGmatBase(key, d))
            {
                return null;
            }


            DataRow dr = _dt.NewRow();
            dr[DataTableHelper.ValueMember] = key;
            dr[DataTableHelper.DisplayMember] = d.strName;

            return dr;
        }
    }
    /// <summary>
    /// Combo-box cell for the interface tab's attribute column, with values drawn from the property
    /// records.
    /// </summary>
    public class CTCtrlElemInterfaceAttribute : CellTypeDBConnectCtrl
    {
        public static CTCtrlElemInterfaceAttribute CreateInstance(Syncfusion.Windows.Forms.Grid.GridStyleInfo style)
        {
            return new CTCtrlElemInterfaceAttribute(style);
        }
        public CTCtrlElemInterfaceAttribute(Syncfusion.Windows.Forms.Grid.GridStyleInfo style)
            : base(style)
        {
        }
        public override void Initialize()
        {
            _style.CellType = Syncfusion.Windows.Forms.Grid.GridCellTypeName.ComboBox;
            _style.ExclusiveChoiceList = true;
            _style.ValueMember = DataTableHelper.ValueMember;
            _style.DisplayMember = DataTableHelper.DisplayMember;

            _dt = GetEmptyDataTable(typeof(uint), typeof(string));
            this._style.DataSource = _dt;
            base.Initialize();
        }
        protected override void InitializeD_CMD()
        {
            _D_CMD_ADD = D_CMD.SPRO_ADD;
            _D_CMD_MFD = D_CMD.SPRO_MFD;
            _D_CMD_MFS = D_CMD.SPRO_MFS;
            _D_CMD_DEL = D_CMD.SPRO_DEL;
        }

        /// <summary>
        /// Returns every property key without a type filter. The filtering to interface types
        /// happens only in GetDataRow.
        /// </summary>
        protected override uint[] GetKeyList()
        {
            DBAdapter adp = DBAdapter.GetDocPoint();
            if (false == adp.isConnectDB())
            {
                return null;
            }
            uint[] aSproK;
            uint[] aBasemK;
            adp.attrAdapter.GetSproKeyList(out aSproK, out aBasemK);

            int iCnt = aSproK.Length;
            int iBase = aBasemK.Length;

            return aSproK;
        }
        /// <summary>
        /// Returns null for properties that fail CTCtrlElemInterfaceType.IsIntfType, so
        /// non-interface keys from GetKeyList get no row from this method.
        /// </summary>
        protected override DataRow GetDataRow(uint key)
        {
            DBAdapter adp = DBAdapter.GetDocPoint();
            if (false == adp.isConnectDB())
            {
                return null;
            }

            T_SPRO_D_CS d = new T_SPRO_D_CS();
            if (false == adp.attrAdapter.GetSpro(key, d))
            {
                return null;
            }
            if (false == CTCtrlElemInterfaceType.IsIntfType(d.nElemType))
            {
                return null;
            }

            DataRow dr = _dt.NewRow();
            dr[DataTableHelper.ValueMember] = key;
            dr[DataTableHelper.DisplayMember] = d.strName;

            return dr;
        }
    }
    #endregion

    #region Element Type
    /// <summary>
    /// Maps the 1D property type codes to display names for a read-only-looking combo box, and
    /// tells whether a code counts as 1D. The codes (1–4, 8–12, 17) do not overlap the spring and
    /// link codes 5–7 in CTCtrlElemETCType, so a property type passes at most one of Is1DType and
    /// IsETCType.
    /// </summary>
    public class CTCtrlElem1DType : CellTypeCtrl
    {
        public const uint V_BEAM = 1;
        public const uint V_GGRD = 2;
        public const uint V_INTF = 3;
        public const uint V_PILE = 4;
        public const uint V_TRUS = 8;
        public const uint V_EMTRS = 9;
        public const uint V_RBLT = 10;
        public const uint V_NAIL = 11;
        public const uint V_ANCH = 12;
        public const uint V_BEAM_EQLN = 17;

        public static readonly string D_BEAM = "Beam";
        public static readonly string D_GGRD = "GeoGrid";
        public static readonly string D_INTF = "Interface";
        public static readonly string D_PILE = "Pile";
        public static readonly string D_TRUS = "Truss";
        public static readonly string D_EMTRS = "Embedded Truss";
        public static readonly string D_RBLT = "Rock Bolt";
        public static readonly string D_NAIL = "Nail";
        public static readonly string D_ANCH = "Earth Anchor";
        public static readonly string D_BEAM_EQLN = "Beam EQ";

        /// <summary>
        /// Filled once by the static constructor and shared by Is1DType, SproTypeToString and the
        /// combo table.
        /// </summary>
        public static readonly Dictionary<uint, string> dicSproTypeToString;
        static CTCtrlElem1DType()
        {
            dicSproTypeToString = new Dictionary<uint, string>();
            dicSproTypeToString.Add(V_BEAM, D_BEAM);
            dicSproTypeToString.Add(V_GGRD, D_GGRD);
            dicSproTypeToString.Add(V_INTF, D_INTF);
            dicSproTypeToString.Add(V_PILE, D_PILE);
            dicSproTypeToString.Add(V_TRUS, D_TRUS);
            dicSproTypeToString.Add(V_EMTRS, D_EMTRS);
            dicSproTypeToString.Add(V_RBLT, D_RBLT);
            dicSproTypeToString.Add(V_NAIL, D_NAIL);
            dicSproTypeToString.Add(V_ANCH, D_ANCH);
            dicSproTypeToString.Add(V_BEAM_EQLN, D_BEAM_EQLN);

        }

        /// <summary>
        /// Code 3 (V_INTF) is in the dictionary but is excluded here, so 1D lists leave out
        /// interface properties. Examples: 1 gives true, 3 gives false, 5 gives false.
        /// </summary>
        public static bool Is1DType(uint sproType)
        {
            if (sproType == V_INTF)
            {
                return false;
            }
            return dicSproTypeToString.ContainsKey(sproType);
        }

        /// <summary>
        /// An unknown code throws KeyNotFoundException rather than returning an empty string.
        /// </summary>
        public static string SproTypeToString(uint sproType)
        {
            return dicSproTypeToString[sproType];
        }
        
        #region override

        public static CTCtrlElem1DType CreateInstance(Syncfusion.Windows.Forms.Grid.GridStyleInfo style)
        {
            return new CTCtrlElem1DType(style);
        }
        public CTCtrlElem1DType(Syncfusion.Windows.Forms.Grid.GridStyleInfo style)
            : base(style)
        {
        }
        /// <summary>
        /// Hiding the buttons means no drop-down arrow is shown in the cell. The choice list is
        /// still the full dictionary, Interface included.
        /// </summary>
        public override void Initialize()
        {
            _style.CellType = Syncfusion.Windows.Forms.Grid.GridCellTypeName.ComboBox;
            _style.ExclusiveChoiceList = true;
            _style.ShowButtons = Syncfusion.Windows.Forms.Grid.GridShowButtons.Hide;

            _style.ValueMember = DataTableHelper.ValueMember;
            _style.DisplayMember = DataTableHelper.DisplayMember;

            this._style.DataSource = GetDataTable();
        }
        #endregion

        /// <summary>
        /// Builds a fresh uint/string table with one row per dictionary entry each time it is
        /// called.
        /// </summary>
        private DataTable GetDataTable()
        {
            DataTable dt = GetEmptyDataTable(typeof(uint), typeof(string));
            foreach (uint key in dicSproTypeToString.Keys)
            {
                dt.Rows.Add(key, dicSproTypeToString[key]);
            }
            return dt;
        }


    }
    /// <summary>
    /// Same role as CTCtrlElem1DType for springs and links. Its codes are static readonly uint
    /// fields, and ElementTableETCCtrl compares the grid's boxed uint type values against them.
    /// </summary>
    public class CTCtrlElemETCType : CellTypeCtrl
    {

        public static readonly uint V_PSPR = 5;
        public static readonly uint V_ELNK = 6;
        public static readonly uint V_RLNK = 7;
        public static readonly string D_PSPR = "Spring";
        public static readonly string D_ELNK = "Elastic Link";
        public static readonly string D_RLNK = "Rigid Link";

        public static readonly Dictionary<uint, string> dicSproTypeToString;
        static CTCtrlElemETCType()
        {
            dicSproTypeToString = new Dictionary<uint, string>();
            dicSproTypeToString.Add(V_PSPR, D_PSPR);
            dicSproTypeToString.Add(V_ELNK, D_ELNK);
            dicSproTypeToString.Add(V_RLNK, D_RLNK);
        }

        /// <summary>
        /// True only for codes 5, 6 and 7. This check drives which properties the ETC attribute
        /// cell offers.
        /// </summary>
        public static bool IsETCType(uint sproType)
        {
            return dicSproTypeToString.ContainsKey(sproType);
        }

        /// <summary>
        /// Throws KeyNotFoundException for codes outside 5–7.
        /// </summary>
        public static string SproTypeToString(uint sproType)
        {
            return dicSproTypeToString[sproType];
        }
 
        #region override

        public static CTCtrlElemETCType CreateInstance(Syncfusion.Windows.Forms.Grid.GridStyleInfo style)
        {
            return new CTCtrlElemETCType(style);
        }
        public CTCtrlElemETCType(Syncfusion.Windows.Forms.Grid.GridStyleInfo style)
            : base(style)
        {
        }
        public override void Initialize()
        {
            _style.CellType = Syncfusion.Windows.Forms.Grid.GridCellTypeName.ComboBox;
            _style.ExclusiveChoiceList = true;

            _style.ValueMember = DataTableHelper.ValueMember;
            _style.DisplayMember = DataTableHelper.DisplayMember;

            this._style.DataSource = GetDataTable();
        }
        #endregion

        private DataTable GetDataTable()
        {
            DataTable dt = GetEmptyDataTable(typeof(uint), typeof(string));
            foreach (uint key in dicSproTypeToString.Keys)
            {
                dt.Rows.Add(key, dicSproTypeToString[key]);
            }
            return dt;
        }
    }
    /// <summary>
    /// Classifies 2D elements by node and info key counts and supplies an int-valued combo box of
    /// the four shapes. Its codes 0–3 are ints, not uints like the other type cells.
    /// </summary>
    public class CTCtrlElem2DType : CellTypeCtrl
    {

        public static readonly int V_TRI = 0;
        public static readonly int V_QUAD = 1;
        public static readonly int V_Q_TRI = 2;
        public static readonly int V_Q_QUAD = 3;
        public static readonly string D_TRI = GTS2D_adp.TM._LS("IDS_TRI");
        public static readonly string D_QUAD = GTS2D_adp.TM._LS("IDS_RECTANGLE");
        public static readonly string D_Q_TRI = GTS2D_adp.TM._LS("IDS_TB_ELEMENT_Q_TRI");
        public static readonly string D_Q_QUAD = GTS2D_adp.TM._LS("IDS_TB_ELEMENT_Q_QUAD");
        
        /// <summary>
        /// Works only for elements whose type is the plain 2D type, and returns -1 for anything
        /// else. Linear shapes have no info keys, and quadratic shapes have as many info keys as
        /// nodes. Examples: (3,0) gives V_TRI=0, (3,3) gives V_Q_TRI=2, (4,0) gives V_QUAD=1, (4,4)
        /// gives V_Q_QUAD=3, and (4,2) gives -1.
        /// </summary>
        public static int Get2DType(int nNodeCount, int nInfoCount, int type)
        {
            if (type == T_ELEM_CS._D_ELEM_TYPE_2D)
            {
                if (nNodeCount == 3 && nInfoCount == 0)
                {
                    return V_TRI;
                }
                else if (nNodeCount == 3 && nInfoCount == 3)
                {
                    return V_Q_TRI;
                }
                else if (nNodeCount == 4 && nInfoCount == 0)
                {
                    return V_QUAD;
                }
                else if (nNodeCount == 4 && nInfoCount == 4)
                {
                    return V_Q_QUAD;
                }
            }
            return -1;
        }
        /// <summary>
        /// The result depends on the type alone. A 2D element with, for example, 5 nodes and 1 info
        /// key still yields true, even though Get2DType would return -1 for it.
        /// </summary>
        public static bool Is2DType(int nNodeCount, int nInfoCount, int type)
        {
            if (type == T_ELEM_CS._D_ELEM_TYPE_2D)
            {
                int t = Get2DType(nNodeCount, nInfoCount, type);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Maps codes 0–3 to their localized names. Any other value, including -1 reinterpreted as
        /// a large uint, yields string.Empty.
        /// </summary>
        public static string ToString(uint type)
        {
            if ( type == V_TRI)
            {
                return D_TRI;
            }
            else if (type == V_QUAD)
            {
                return D_QUAD;
            }
            else if (type == V_Q_TRI)
            {
                return D_Q_TRI;
            }
            else if (type == V_Q_QUAD)
            {
                return D_Q_QUAD;
            }

            return string.Empty;
        }

        #region override
        public static CTCtrlElem2DType CreateInstance(Syncfusion.Windows.Forms.Grid.GridStyleInfo style)
        {
            return new CTCtrlElem2DType(style);
        }
        public CTCtrlElem2DType(Syncfusion.Windows.Forms.Grid.GridStyleInfo style)
            : base(style)
        {
        }
        public override void Initialize()
        {
            _style.CellType = Syncfusion.Windows.Forms.Grid.GridCellTypeName.ComboBox;
            _style.ExclusiveChoiceList = true;
            _style.ValueMember = DataTableHelper.ValueMember;
            _style.DisplayMember = DataTableHelper.DisplayMember;

            this._style.DataSource = GetDataTable();
        }
        #endregion

        /// <summary>
        /// The value column is int so that the values stored in the grid match the int codes
        /// returned by Get2DType.
        /// </summary>
        private DataTable GetDataTable()
        {
            DataTable dt = GetEmptyDataTable(typeof(int), typeof(string));
            dt.Rows.Add(V_TRI, D_TRI);
            dt.Rows.Add(V_QUAD, D_QUAD);
            dt.Rows.Add(V_Q_TRI, D_Q_TRI);
            dt.Rows.Add(V_Q_QUAD, D_Q_QUAD);
            return dt;
        }

    }
    #endregion
}
