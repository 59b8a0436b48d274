/*
 * Converts between grid rows of the geometry-supports tab and T_SPPT_CS records. Unlike the node
 * tab, each row carries its own object type column, so the record's type is read from the row and
 * written back to it instead of being fixed. The geometry ID comes from the ID column.
 * DBDataToDataRow fills a new row, not attached to the table, that also holds the key.
 */
using System;
using System.Data;

using gdbAdapter;
using MAF.UI.Forms.Grid;

namespace GarbeRex
{
    public class SupportsTableGeomCtrl : TabbedPreTableCtrl
    {
        #region Contructors
        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="tableCtrl"></param>
        public SupportsTableGeomCtrl(PreTableCtrl tableCtrl,
            PreTableSchema schema,
            NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        {
        }
        #endregion Contructors

        protected override Object DataRowToDBdata(DataRow dr)
        {
            T_SPPT_CS sppt = new T_SPPT_CS();

            sppt.BsetK = (UInt32)dr[SupportsGeomTableSchema.STR_BOUNDARY_SET];
            // The object type cell must hold a boxed int; a cell of any other numeric type throws
            // on this cast.
            sppt.nObjectType = (int)dr[SupportsGeomTableSchema.STR_OBJECT_TYPE];
            sppt.nGeomID = (UInt32)dr[SupportsGeomTableSchema.STR_ID];
            sppt.bDX = (bool)dr[SupportsGeomTableSchema.STR_DX];
            sppt.bDZ = (bool)dr[SupportsGeomTableSchema.STR_DZ];
            sppt.bRY = (bool)dr[SupportsGeomTableSchema.STR_RY];

            return sppt;
        }

        public override DataRow DBDataToDataRow(UInt32 Key, params Object[] aDBdata)
        {
            // Only the first argument is used, and anything but a support record returns null; an
            // empty array would throw.
            T_SPPT_CS sppt = aDBdata[0] as T_SPPT_CS;
            if (sppt == null)
            {
                return null;
            }

            DataRow dr = _dt.NewRow();
            dr[SupportsGeomTableSchema.STR_KEY] = Key;
            dr[SupportsGeomTableSchema.STR_BOUNDARY_SET] = sppt.BsetK;
            // Writing the type back keeps node and curve records distinct when the row is
            // converted again by DataRowToDBdata.
            dr[SupportsGeomTableSchema.STR_OBJECT_TYPE] = sppt.nObjectType;
            dr[SupportsGeomTableSchema.STR_ID] = sppt.nGeomID;
            dr[SupportsGeomTableSchema.STR_DX] = sppt.bDX;
            dr[SupportsGeomTableSchema.STR_DZ] = sppt.bDZ;
            dr[SupportsGeomTableSchema.STR_RY] = sppt.bRY;

            return dr;
        }
    }
}
