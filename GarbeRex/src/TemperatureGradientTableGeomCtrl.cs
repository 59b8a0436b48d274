/*
 * Grid control for the Geom tab. It converts between grid rows and T_TPGR_CS records, and it
 * disables the Hz and Hy cells of any row whose matching "use" checkbox is off. Columns are read
 * by the Geom schema's STR_ names, so they must stay in step with that schema. Changing either
 * checkbox forces a grid refresh, and the refresh runs OnPrepareViewStyleInfo again to reapply the
 * disabled styling for the new value.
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
    public class TemperatureGradientTableGeomCtrl : TabbedPreTableCtrl
    {
        public TemperatureGradientTableGeomCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        {
        }

        /// <summary>
        /// Unlike the FE tab, the object type comes from the row's combo, for example 1 for a
        /// curve. The ID column supplies nGeomID. Every cell must hold its schema type, because a
        /// DBNull cell makes the unboxing casts throw.
        /// </summary>
        protected override object DataRowToDBdata(DataRow dr)
        {
            T_TPGR_CS tpgr_cs = new T_TPGR_CS();

            tpgr_cs.LsetK = (uint)dr[TemperatureGradientGeomTableSchema.STR_LOAD_SET];
            tpgr_cs.nObjectType = (int)dr[TemperatureGradientGeomTableSchema.STR_OBJECT_TYPE];
            tpgr_cs.nGeomID = (uint)dr[TemperatureGradientGeomTableSchema.STR_ID];
            tpgr_cs.dTz = (double)dr[TemperatureGradientGeomTableSchema.STR_TZ];
            tpgr_cs.bUseHz = (bool)dr[TemperatureGradientGeomTableSchema.STR_USE_HZ];
            tpgr_cs.dHz = (double)dr[TemperatureGradientGeomTableSchema.STR_HZ];
            tpgr_cs.dTy = (double)dr[TemperatureGradientGeomTableSchema.STR_TY];
            tpgr_cs.bUseHy = (bool)dr[TemperatureGradientGeomTableSchema.STR_USE_HY];
            tpgr_cs.dHy = (double)dr[TemperatureGradientGeomTableSchema.STR_HY];

            return tpgr_cs;
        }

        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            // Only the first extra argument is used. An argument that is not a T_TPGR_CS gives
            // null.
            T_TPGR_CS tpgr_cs = aDBdata[0] as T_TPGR_CS;
            if (tpgr_cs == null)
                return null;

            // The row is created detached from the table, and the caller is responsible for adding
            // or merging it.
            DataRow dr = _dt.NewRow();

            dr[TemperatureGradientGeomTableSchema.STR_KEY] = Key;
            dr[TemperatureGradientGeomTableSchema.STR_LOAD_SET] = tpgr_cs.LsetK;
            dr[TemperatureGradientGeomTableSchema.STR_ID] = tpgr_cs.nGeomID;
            dr[TemperatureGradientGeomTableSchema.STR_TZ] = tpgr_cs.dTz;
            dr[TemperatureGradientGeomTableSchema.STR_USE_HZ] = tpgr_cs.bUseHz;
            dr[TemperatureGradientGeomTableSchema.STR_HZ] = tpgr_cs.dHz;
            dr[TemperatureGradientGeomTableSchema.STR_TY] = tpgr_cs.dTy;
            dr[TemperatureGradientGeomTableSchema.STR_USE_HY] = tpgr_cs.bUseHy;
            dr[TemperatureGradientGeomTableSchema.STR_HY] = tpgr_cs.dHy;

            return dr;
        }

        /// <summary>
        /// Only the two "use" checkbox columns affect another cell's look, so only their edits
        /// cause a repaint.
        /// </summary>
        protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            if (colIndex == NameToModelColIndex(TemperatureGradientGeomTableSchema.STR_USE_HZ) ||
                 colIndex == NameToModelColIndex(TemperatureGradientGeomTableSchema.STR_USE_HY))
            {
                this.GridManager.Refresh();
            }
        }

        protected override void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
        {
            // Hidden columns return early, without the base styling.
            if (GridManager.GetGridModel().HideCols[e.ColIndex])
                return;

            base.OnPrepareViewStyleInfo(e);

            // Rows below the header count are data rows. Header rows keep their base style.
            int rowHeaderCount = GridManager.GetRowHeaderCount();
            if (e.RowIndex >= rowHeaderCount)
            {
                if (e.ColIndex == NameToModelColIndex(TemperatureGradientGeomTableSchema.STR_HZ))
                {
                    object usehz = GridManager.GetDataValue(e.RowIndex, TemperatureGradientGeomTableSchema.STR_USE_HZ);

                    // A DBNull or non-bool value counts as not in use. For example, a row whose
                    // use-Hz cell is DBNull shows its Hz cell disabled.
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
                else if (e.ColIndex == NameToModelColIndex(TemperatureGradientGeomTableSchema.STR_HY))
                {
                    // This branch mirrors the Hz branch for the Hy cell, driven by the use-Hy
                    // checkbox of the same row.
                    object usehz = GridManager.GetDataValue(e.RowIndex, TemperatureGradientGeomTableSchema.STR_USE_HY);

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
