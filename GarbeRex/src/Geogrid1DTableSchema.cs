/*
 * Describes the geogrid 1D result table as one shared schema. It has the same element type as the
 * embedded geogrid table but differs from it by name, display text and result group. It also adds
 * a Time column shown with five decimals. The column order here is the order in which the table
 * control passes values to AddRow.
 */
using System;
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    public class Geogrid1DTableSchema : PostElemTableSchema
    {
        public const string NAME = "Geogrid1DTable";

        private static Geogrid1DTableSchema _instance;
        /// <summary>
        /// Created on the first call and reused on every later call.
        /// </summary>
        public static Geogrid1DTableSchema GetInstance()
        {
            if (_instance == null)
                _instance = new Geogrid1DTableSchema();

            return _instance;
        }
        private Geogrid1DTableSchema()
        {            
            ElemType = T_ELEM_CS._D_ELEM_TYPE_1D_GGRD;
            DisplayName = TM._LS("IDS_TB_GEOGRID1D_TABLE");
            Name = NAME;
			CommandName = this.Name.ToUpper();
            Icon = null;

            ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_GEOGRID;
        }

        /// <summary>
        /// Returns a fresh instance built by the private constructor, not a copy of this instance's
        /// current state.
        /// </summary>
        public override object Clone()
        {
            var clone = new Geogrid1DTableSchema();

            return clone;
        }        

        public override void LangUpdate()
        {
            base.LangUpdate();

            DisplayName = TM._LS("IDS_TB_GEOGRID1D_TABLE");            
        }

        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            var baseColumns = base.GetColumnsInFreeze();
            
            return new PostColumnSchema[]
            {
                baseColumns[0],
                baseColumns[1],
                baseColumns[2],
                new PostPartColumnSchema(2),
            };
        }

        /// <summary>
        /// Time sits right after the step column, matching where the control passes the rounded
        /// step value.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            return new PostColumnSchema[]
            {
                new PostStepColumnSchema(),
                new PostColumnSchema("Time", TM._LS("IDS_TIME"), typeof(double), ".00000"),
                new PostDataColumnSchema("Sx", typeof(double), UPFOutputComp.O_GEOGRID1D_SX),
                new PostDataColumnSchema("Ex", typeof(double), UPFOutputComp.O_GEOGRID1D_EX),
                new PostDataColumnSchema("Nx", typeof(double), UPFOutputComp.O_GEOGRID1D_NX),
            };
        }
    }
}
