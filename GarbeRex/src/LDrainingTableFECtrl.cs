/*
 * Converts between grid rows of the LDraining FE tab and T_DRNL_CS records, shifting the side
 * number so the grid shows it from 1 while the record keeps it from 0.
 */
using System.Data;
using MAF.UI.Forms.Grid;
using gdbAdapter;
using GTS2D_adp;

namespace GarbeRex
{
   public class LDrainingTableFECtrl : TabbedPreTableCtrl
   {
      public LDrainingTableFECtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
         : base(tableCtrl, schema, table)
      {
      }

      protected override object DataRowToDBdata(DataRow dr)
      {
         T_DRNL_CS cs = new T_DRNL_CS();
         // Each cast unboxes, so a cell must hold exactly a uint or a double; grid side 3 is
         // stored as 2, and the grid side must be at least 1.
         cs.BsetK = (uint)dr[LDrainingFETableSchema.STR_BOUNDARY_SET];
         cs.ElemK = (uint)dr[LDrainingFETableSchema.STR_ELEM];
         cs.nSide = (uint)dr[LDrainingFETableSchema.STR_SIDE] - 1;
         cs.nType = (uint)dr[LDrainingFETableSchema.STR_TYPE];
         cs.dGMW = (double)dr[LDrainingFETableSchema.STR_GMW];
         return cs;
      }

      public override System.Data.DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
      {
         T_DRNL_CS cs = aDBdata[0] as T_DRNL_CS;
         if (cs == null)
            return null;

         // Only the first record is read; the new row takes this table's columns but is not added
         // to it.
         DataRow dr = this._dt.NewRow();
         dr[LDrainingFETableSchema.STR_KEY] = Key;
         dr[LDrainingFETableSchema.STR_BOUNDARY_SET] = cs.BsetK;
         dr[LDrainingFETableSchema.STR_ELEM] = cs.ElemK;
         dr[LDrainingFETableSchema.STR_SIDE] = cs.nSide + 1;
         dr[LDrainingFETableSchema.STR_TYPE] = cs.nType;
         dr[LDrainingFETableSchema.STR_GMW] = cs.dGMW;
         return dr;
      }
   }
}
