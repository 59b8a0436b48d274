/*
 * Grid control for the FE tab. It converts between grid rows and T_TPGR_CS records, and it greys
 * out the Hz and Hy cells of any row whose matching "use" checkbox is off. DataRowToDBdata and
 * DBDataToDataRow address columns by the FE schema's STR_ names, so both must match that schema.
 * Toggling either checkbox refreshes the grid. The refresh runs OnPrepareViewStyleInfo again, so
 * the dependent cell's disabled look follows the new value.
 */
using System;
using System.Windows.Forms;
using gdbAdapter;
using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Grid;
using System.Data;
using GTS2D_adp;

namespace GarbeRex
{
    public class TemperatureGradientTableFECtrl : TabbedPreTableCtrl
    {
        public TemperatureGradientTableFECtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        {
        }

        /// <summary>
        /// Every cell must hold a value of its schema type: a DBNull cell makes the unboxing cast
        /// throw. The object type is always set to V_ELEM (0), which is how the DB helper later
        /// routes the record back to this tab.
        /// </summary>
        protected override object DataRowToDBdata(DataRow dr)
        {
            T_TPGR_CS tpgr_cs = new T_TPGR_CS();

            tpgr_cs.LsetK = (uint)dr[TemperatureGradientFETableSchema.STR_LOAD_SET];
            tpgr_cs.nObjectType = CTCtrlElemCurvObjectType.V_ELEM;
            tpgr_cs.nGeomID = (uint)dr[TemperatureGradientFETableSchema.STR_ELEMENT];
            tpgr_cs.dTz = (double)dr[TemperatureGradientFETableSchema.STR_TZ];
            tpgr_cs.bUseHz = (bool)dr[TemperatureGradientFETableSchema.STR_USE_HZ];
            tpgr_cs.dHz = (double)dr[TemperatureGradientFETableSchema.STR_HZ];
            tpgr_cs.dTy = (double)dr[TemperatureGradientFETableSchema.STR_TY];
            tpgr_cs.bUseHy = (bool)dr[TemperatureGradientFETableSchema.STR_USE_HY];
            tpgr_cs.dHy = (double)dr[TemperatureGradientFETableSchema.STR_HY];

            return tpgr_cs;
        }

        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            // Only the first extra argument is read. An argument of another type gives null rather
            // than an exception.
            T_TPGR_CS tpgr_cs = aDBdata[0] as T_TPGR_CS;
            if (tpgr_cs == null)
                return null;

            // NewRow gives a detached row with this table's columns. It is not added to the table
            // here, so the caller decides what to do with it.
            DataRow dr = _dt.NewRow();

            // No object type is written, because the FE schema has no column for it.
            dr[TemperatureGradientFETableSchema.STR_KEY] = Key;
            dr[TemperatureGradientFETableSchema.STR_LOAD_SET] = tpgr_cs.LsetK;
            dr[TemperatureGradientFETableSchema.STR_ELEMENT] = tpgr_cs.nGeomID;
            dr[TemperatureGradientFETableSchema.STR_TZ] = tpgr_cs.dTz;
            dr[TemperatureGradientFETableSchema.STR_USE_HZ] = tpgr_cs.bUseHz;
            dr[TemperatureGradientFETableSchema.STR_HZ] = tpgr_cs.dHz;
            dr[TemperatureGradientFETableSchema.STR_TY] = tpgr_cs.dTy;
            dr[TemperatureGradientFETableSchema.STR_USE_HY] = tpgr_cs.bUseHy;
            dr[TemperatureGradientFETableSchema.STR_HY] = tpgr_cs.dHy;

            return dr;
        }

        /// <summary>
        /// Only the two checkbox columns trigger a refresh, because they are the only cells whose
        /// value changes another cell's style.
        /// </summary>
        protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            if (colIndex == NameToModelColIndex(TemperatureGradientFETableSchema.STR_USE_HZ) ||
                colIndex == NameToModelColIndex(TemperatureGradientFETableSchema.STR_USE_HY))
            {
                this.GridManager.Refresh();
            }
        }

        protected override void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
        {
            // Hidden columns are skipped before the base styling runs.
            if (GridManager.GetGridModel().HideCols[e.ColIndex])
                return;

            base.OnPrepareViewStyleInfo(e);

            int rowHeaderCount = GridManager.GetRowHeaderCount();
            // Header rows keep the base styling. Only data rows get the conditional disable.
            if (e.RowIndex >= rowHeaderCount)
            {
                if (e.ColIndex == NameToModelColIndex(TemperatureGradientFETableSchema.STR_HZ))
                {
                    object usehz = GridManager.GetDataValue(e.RowIndex, TemperatureGradientFETableSchema.STR_USE_HZ);

                    // A missing or non-bool flag counts as false. For example, a row whose use-Hz
                    // cell is DBNull shows its Hz cell disabled.
                    if (usehz == DBNull.Value || !(usehz is bool))
                    {
                        this.SetStyleDisable(e.Style);
                    }
                    else
                    {
                        bool isUseMz = (bool)usehz;
                        if (false == isUseMz)
                        {
                            this.SetStyleDisable(e.Style);
                        }
                    }
                }
                else if (e.ColIndex == NameToModelColIndex(TemperatureGradientFETableSchema.STR_HY))
                {
                    // This branch works the same way as the Hz branch, but reads the use-Hy column
                    // to decide the style of the Hy cell.
                    object usehz = GridManager.GetDataValue(e.RowIndex, TemperatureGradientFETableSchema.STR_USE_HY);

                    if (usehz == DBNull.Value || !(usehz is bool))
                    {
                        this.SetStyleDisable(e.Style);
                    }
                    else
                    {
                        bool isUseMy = (bool)usehz;
                        if (false == isUseMy)
                        {
                            this.SetStyleDisable(e.Style);
                        }
                    }
                }
            }
        }
    }
}
