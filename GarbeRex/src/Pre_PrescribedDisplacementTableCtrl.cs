/*
 * Two grid controls edit prescribed displacement records, one for node rows and one for geometry
 * rows. Each converts between a grid DataRow and a T_PDIS_CS record, and the two conversion
 * methods mirror each other column by column. When a DX, DZ or RY use flag is edited, the grid is
 * refreshed. The refresh reruns OnPrepareViewStyleInfo, which disables each value cell whose flag
 * is off or not a bool.
 */
using System;
using System.Data;
using Syncfusion.Windows.Forms.Grid;
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    public class PrescribedDisplacementTableFECtrl : TabbedPreTableCtrl
    {
        public PrescribedDisplacementTableFECtrl(PreTableCtrl tableCtrl, PreTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        {
            // none
        }

        /// <summary>
        /// Each unboxing cast throws if the cell holds DBNull or a value of another type, so every
        /// column must be filled with the schema's declared type.
        /// </summary>
        protected override object DataRowToDBdata(DataRow dr)
        {
            T_PDIS_CS dbData = new T_PDIS_CS();
            dbData.LsetK = (uint)dr[PrescribedDisplacementFETableSchema.STR_LOAD_SET];
            // The FE table has no object type column, so every record saved from it is a node
            // record. This is also the type the DB helper uses to send the record back to this
            // control.
            dbData.nObjectType = CTCtrlNodeCurvObjectType.V_NODE;
            dbData.nGeomID = (uint)dr[PrescribedDisplacementFETableSchema.STR_NODE];
            dbData.bDX = (bool)dr[PrescribedDisplacementFETableSchema.STR_USE_DX];
            dbData.dDX = (double)dr[PrescribedDisplacementFETableSchema.STR_DX];
            dbData.bDZ = (bool)dr[PrescribedDisplacementFETableSchema.STR_USE_DZ];
            dbData.dDZ = (double)dr[PrescribedDisplacementFETableSchema.STR_DZ];
            dbData.bRY = (bool)dr[PrescribedDisplacementFETableSchema.STR_USE_RY];
            dbData.dRY = (double)dr[PrescribedDisplacementFETableSchema.STR_RY];

            return dbData;
        }

        public override DataRow DBDataToDataRow(UInt32 Key, params object[] aDBdata)
        {
            // Only the first element of aDBdata is read; if it isn't a T_PDIS_CS, the caller gets
            // null instead of a row.
            T_PDIS_CS dbData = aDBdata[0] as T_PDIS_CS;
            if (dbData == null) return null;
            // NewRow gives a row with this table's columns that is not yet added to it; the caller
            // decides where it goes.
            DataRow dr = _dt.NewRow();

            // The record's object type is not written here, since the FE columns have no place for
            // it.
            dr[PrescribedDisplacementFETableSchema.STR_KEY] = Key;
            dr[PrescribedDisplacementFETableSchema.STR_LOAD_SET] = dbData.LsetK;
            dr[PrescribedDisplacementFETableSchema.STR_NODE] = dbData.nGeomID;
            dr[PrescribedDisplacementFETableSchema.STR_USE_DX] = dbData.bDX;
            dr[PrescribedDisplacementFETableSchema.STR_DX] = dbData.dDX;
            dr[PrescribedDisplacementFETableSchema.STR_USE_DZ] = dbData.bDZ;
            dr[PrescribedDisplacementFETableSchema.STR_DZ] = dbData.dDZ;
            dr[PrescribedDisplacementFETableSchema.STR_USE_RY] = dbData.bRY;
            dr[PrescribedDisplacementFETableSchema.STR_RY] = dbData.dRY;

            return dr;
        }

        protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            // Only use-flag edits trigger a refresh, because only they change which value cells
            // are disabled.
            if (colIndex == NameToModelColIndex(PrescribedDisplacementFETableSchema.STR_USE_DX) ||
                colIndex == NameToModelColIndex(PrescribedDisplacementFETableSchema.STR_USE_DZ) ||
                colIndex == NameToModelColIndex(PrescribedDisplacementFETableSchema.STR_USE_RY))
            {
                GridManager.Refresh();
            }
        }

        protected override void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
        {
            // Hidden columns skip all styling, the base styling included.
            if (GridManager.GetGridModel().HideCols[e.ColIndex])
                return;

            base.OnPrepareViewStyleInfo(e);
            int headerCount = GridManager.GetRowHeaderCount();
            // Header rows keep the base style; only data rows are checked against their flags.
            if (e.RowIndex >= headerCount)
            {
                if (e.ColIndex == NameToModelColIndex(PrescribedDisplacementFETableSchema.STR_DX))
                {
                    // For example, a row whose DX flag is false, or DBNull as in a row not yet
                    // filled, gets its DX cell disabled; only true leaves it editable.
                    object oVal = GridManager.GetDataValue(e.RowIndex, PrescribedDisplacementFETableSchema.STR_USE_DX);
                    if (oVal != System.DBNull.Value && oVal is bool)
                    {
                        bool bVal = (bool)oVal;
                        if (!bVal)
                            SetStyleDisable(e.Style);
                    }
                    else
                    {
                        SetStyleDisable(e.Style);
                    }
                }
                else if (e.ColIndex == NameToModelColIndex(PrescribedDisplacementFETableSchema.STR_DZ))
                {
                    // Same rule as DX, using the DZ flag for the DZ cell.
                    object oVal = GridManager.GetDataValue(e.RowIndex, PrescribedDisplacementFETableSchema.STR_USE_DZ);
                    if (oVal != System.DBNull.Value && oVal is bool)
                    {
                        bool bVal = (bool)oVal;
                        if (!bVal)
                            SetStyleDisable(e.Style);
                    }
                    else
                    {
                        SetStyleDisable(e.Style);
                    }
                }
                else if (e.ColIndex == NameToModelColIndex(PrescribedDisplacementFETableSchema.STR_RY))
                {
                    // Same rule again, using the RY flag for the RY cell.
                    object oVal = GridManager.GetDataValue(e.RowIndex, PrescribedDisplacementFETableSchema.STR_USE_RY);
                    if (oVal != System.DBNull.Value && oVal is bool)
                    {
                        bool bVal = (bool)oVal;
                        if (!bVal)
                            SetStyleDisable(e.Style);
                    }
                    else
                    {
                        SetStyleDisable(e.Style);
                    }
                }
            }
        }
    }

    public class PrescribedDisplacementTableGeomCtrl : TabbedPreTableCtrl
    {
        public PrescribedDisplacementTableGeomCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        {
            // none
        }

        /// <summary>
        /// Unlike the FE control, the object type is read from the row, and both it and the ID must
        /// hold their declared types or the casts throw.
        /// </summary>
        protected override object DataRowToDBdata(DataRow dr)
        {
            T_PDIS_CS dbData = new T_PDIS_CS();
            dbData.LsetK = (uint)dr[PrescribedDisplacementGeomTableSchema.STR_LOAD_SET];
            // The schema declares this column as int, which is what this cast requires.
            dbData.nObjectType = (int)dr[PrescribedDisplacementGeomTableSchema.STR_OBJECT_TYPE];
            dbData.nGeomID = (uint)dr[PrescribedDisplacementGeomTableSchema.STR_ID];
            dbData.bDX = (bool)dr[PrescribedDisplacementGeomTableSchema.STR_USE_DX];
            dbData.dDX = (double)dr[PrescribedDisplacementGeomTableSchema.STR_DX];
            dbData.bDZ = (bool)dr[PrescribedDisplacementGeomTableSchema.STR_USE_DZ];
            dbData.dDZ = (double)dr[PrescribedDisplacementGeomTableSchema.STR_DZ];
            dbData.bRY = (bool)dr[PrescribedDisplacementGeomTableSchema.STR_USE_RY];
            dbData.dRY = (double)dr[PrescribedDisplacementGeomTableSchema.STR_RY];

            return dbData;
        }

        public override DataRow DBDataToDataRow(UInt32 Key, params object[] aDBdata)
        {
            // Only the first element is used; a non-T_PDIS_CS value gives null.
            T_PDIS_CS dbData = aDBdata[0] as T_PDIS_CS;
            if (dbData == null) return null;
            DataRow dr = _dt.NewRow();

            // The geometry ID goes into the ID column, whose meaning depends on the object type.
            dr[PrescribedDisplacementGeomTableSchema.STR_KEY] = Key;
            dr[PrescribedDisplacementGeomTableSchema.STR_LOAD_SET] = dbData.LsetK;
            dr[PrescribedDisplacementGeomTableSchema.STR_ID] = dbData.nGeomID;
            dr[PrescribedDisplacementGeomTableSchema.STR_USE_DX] = dbData.bDX;
            dr[PrescribedDisplacementGeomTableSchema.STR_DX] = dbData.dDX;
            dr[PrescribedDisplacementGeomTableSchema.STR_USE_DZ] = dbData.bDZ;
            dr[PrescribedDisplacementGeomTableSchema.STR_DZ] = dbData.dDZ;
            dr[PrescribedDisplacementGeomTableSchema.STR_USE_RY] = dbData.bRY;
            dr[PrescribedDisplacementGeomTableSchema.STR_RY] = dbData.dRY;

            return dr;
        }

        protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            // As in the FE control, only the three use-flag columns trigger a refresh.
            if (colIndex == NameToModelColIndex(PrescribedDisplacementGeomTableSchema.STR_USE_DX) ||
                colIndex == NameToModelColIndex(PrescribedDisplacementGeomTableSchema.STR_USE_DZ) ||
                colIndex == NameToModelColIndex(PrescribedDisplacementGeomTableSchema.STR_USE_RY))
            {
                GridManager.Refresh();
            }
        }

        /// <summary>
        /// Same disabling rule as the FE control, with columns looked up by the Geom schema's
        /// names.
        /// </summary>
        protected override void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
        {
            // Hidden columns get no styling at all.
            if (GridManager.GetGridModel().HideCols[e.ColIndex])
                return;

            base.OnPrepareViewStyleInfo(e);
            int headerCount = GridManager.GetRowHeaderCount();
            if (e.RowIndex >= headerCount)
            {
                if (e.ColIndex == NameToModelColIndex(PrescribedDisplacementGeomTableSchema.STR_DX))
                {
                    object oVal = GridManager.GetDataValue(e.RowIndex, PrescribedDisplacementGeomTableSchema.STR_USE_DX);

                    // DBNull or a non-bool flag disables the cell, just as a false flag does.
                    if (oVal != System.DBNull.Value && oVal is bool)
                    {
                        bool bVal = (bool)oVal;
                        if (!bVal)
                            SetStyleDisable(e.Style);
                    }
                    else
                    {
                        SetStyleDisable(e.Style);
                    }
                }
                else if (e.ColIndex == NameToModelColIndex(PrescribedDisplacementGeomTableSchema.STR_DZ))
                {
                    // The DZ value cell follows the DZ flag.
                    object oVal = GridManager.GetDataValue(e.RowIndex, PrescribedDisplacementGeomTableSchema.STR_USE_DZ);
                    if (oVal != System.DBNull.Value && oVal is bool)
                    {
                        bool bVal = (bool)oVal;
                        if (!bVal)
                            SetStyleDisable(e.Style);
                    }
                    else
                    {
                        SetStyleDisable(e.Style);
                    }
                }
                else if (e.ColIndex == NameToModelColIndex(PrescribedDisplacementGeomTableSchema.STR_RY))
                {
                    // The RY value cell follows the RY flag.
                    object oVal = GridManager.GetDataValue(e.RowIndex, PrescribedDisplacementGeomTableSchema.STR_USE_RY);
                    if (oVal != System.DBNull.Value && oVal is bool)
                    {
                        bool bVal = (bool)oVal;
                        if (!bVal)
                            SetStyleDisable(e.Style);
                    }
                    else
                    {
                        SetStyleDisable(e.Style);
                    }
                }
            }
        }
    }
}
