/*
 * Converts between rows of the beam end release FE tab and T_BEUN_CS records. The boundary set
 * key, element key and condition columns map one to one, and the row key column is written only
 * when a row is built.
 */
using System;
using System.Data;

using gdbAdapter;

using MAF.UI.Forms.Grid;

namespace GarbeRex
{
    /// <summary>
    /// Description of BeamEndReleaseTableFECtrl.
    /// </summary>
    public class BeamEndReleaseTableFECtrl : TabbedPreTableCtrl
    {
        #region Constructors
        public BeamEndReleaseTableFECtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        {
        }
        #endregion

        #region Access to Database
        #region Converter
        /// <summary>
        /// Each cell is unboxed straight to uint, so it must hold a boxed uint; DBNull or any other
        /// type throws InvalidCastException. The key column is not read.
        /// </summary>
        protected override object DataRowToDBdata(DataRow dr)
        {
            T_BEUN_CS data = new T_BEUN_CS();
            data.BsetK = (uint)(dr[BeamEndReleaseFETableSchema.STR_BOUNDARY_SET]);
            data.ElemK = (uint)(dr[BeamEndReleaseFETableSchema.STR_ELEM]);
            data.nCondition = (uint)(dr[BeamEndReleaseFETableSchema.STR_COND]);
            return data;
        }

        /// <summary>
        /// Only the first object is used, and it must be a T_BEUN_CS or null is returned. The new
        /// row takes the layout of _dt but is not added to it.
        /// </summary>
        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            T_BEUN_CS data = aDBdata[0] as T_BEUN_CS;
            if (data == null)
            {
                return null;
            }

            DataRow dr = _dt.NewRow();
            dr[BeamEndReleaseFETableSchema.STR_KEY] = Key;
            dr[BeamEndReleaseFETableSchema.STR_BOUNDARY_SET] = data.BsetK;
            dr[BeamEndReleaseFETableSchema.STR_ELEM] = data.ElemK;
            dr[BeamEndReleaseFETableSchema.STR_COND] = data.nCondition;
            return dr;
        }
        #endregion
        #endregion
    }
}
