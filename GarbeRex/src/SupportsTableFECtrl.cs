/*
 * Converts between grid rows of the node-supports tab and T_SPPT_CS records. DataRowToDBdata
 * builds a record from the row's boundary set, node and DX, DZ and RY flags, and every record it
 * builds is tagged as a node support. DBDataToDataRow does the reverse and also fills the key
 * column. The row has no object type column, because every row of this tab is a node.
 */
using System;
using System.Data;
using gdbAdapter;
using MAF.UI.Forms.Grid;

namespace GarbeRex
{
    public class SupportsTableFECtrl : TabbedPreTableCtrl
    {
        #region Contructors
        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="tableCtrl"></param>
        public SupportsTableFECtrl(PreTableCtrl tableCtrl,
            PreTableSchema schema,
            NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        {
        }
        #endregion Contructors

        protected override Object DataRowToDBdata(DataRow dr)
        {
            T_SPPT_CS sppt = new T_SPPT_CS();
            // Direct casts require each cell to hold UInt32 or bool values already; a DBNull or
            // another type throws InvalidCastException.
            sppt.BsetK = (UInt32)dr[SupportsFETableSchema.STR_BOUNDARY_SET];
            sppt.nObjectType = CTCtrlNodeCurvObjectType.V_NODE;
            sppt.nGeomID = (UInt32)dr[SupportsFETableSchema.STR_NODE];
            sppt.bDX = (bool)dr[SupportsFETableSchema.STR_DX];
            sppt.bDZ = (bool)dr[SupportsFETableSchema.STR_DZ];
            sppt.bRY = (bool)dr[SupportsFETableSchema.STR_RY];

            return sppt;
        }

        public override DataRow DBDataToDataRow(UInt32 Key, params Object[] aDBdata)
        {
            // Only the first argument is read, and an object of another type gives null; an empty
            // array would throw.
            T_SPPT_CS sppt = aDBdata[0] as T_SPPT_CS;
            if (sppt == null)
            {
                return null;
            }

            // NewRow creates a row with the table's columns but does not add it to the table.
            DataRow dr = _dt.NewRow();
            dr[SupportsFETableSchema.STR_KEY] = Key;
            dr[SupportsFETableSchema.STR_BOUNDARY_SET] = sppt.BsetK;
            dr[SupportsFETableSchema.STR_NODE] = sppt.nGeomID;
            dr[SupportsFETableSchema.STR_DX] = sppt.bDX;
            dr[SupportsFETableSchema.STR_DZ] = sppt.bDZ;
            dr[SupportsFETableSchema.STR_RY] = sppt.bRY;
            return dr;
        }
    }
}
