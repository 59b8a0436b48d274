/*
 * Describes the embedded geogrid 1D result table as one shared schema: element type, localized
 * display name, command name derived from the name, result group and column layout. The frozen
 * columns keep the first three base columns and add a two-part column. The scrolling columns are
 * the step and Sx, Ex, Nx, in the order the table control passes them to AddRow.
 */
using System;
using gdbAdapter;
using GTS2D_adp;

namespace GarbeRex
{
    public class EmbeddedGeogrid1DTableSchema : PostElemTableSchema
    {
        public const string NAME = "EmbeddedGeogrid1DTable";

        private static EmbeddedGeogrid1DTableSchema _instance;
        /// <summary>
        /// Created on the first call and returned on every later call.
        /// </summary>
        public static EmbeddedGeogrid1DTableSchema GetInstance()
        {
            if (_instance == null)
                _instance = new EmbeddedGeogrid1DTableSchema();

            return _instance;
        }
        private EmbeddedGeogrid1DTableSchema()
        {            
            ElemType = T_ELEM_CS._D_ELEM_TYPE_1D_GGRD;
            DisplayName = TM._LS("IDS_TB_EMBEDDEDGEOGRID1D_TABLE");
            Name = NAME;
			CommandName = this.Name.ToUpper();
            Icon = null;

            ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_EMBEDDED_GEOGRID;
        }

        /// <summary>
        /// Builds a fresh instance from the private constructor, so the copy holds only the values
        /// that constructor sets, not this instance's current state.
        /// </summary>
        public override object Clone()
        {
            var clone = new EmbeddedGeogrid1DTableSchema();

            return clone;
        }        

        /// <summary>
        /// Re-reads the display name after the base update, so a language change refreshes it.
        /// </summary>
        public override void LangUpdate()
        {
            base.LangUpdate();

            DisplayName = TM._LS("IDS_TB_EMBEDDEDGEOGRID1D_TABLE");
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

        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            return new PostColumnSchema[]
            {
                new PostStepColumnSchema(),
                new PostDataColumnSchema("Sx", typeof(double), UPFOutputComp.O_EMBEDDEDGEOGRID1D_SX),
                new PostDataColumnSchema("Ex", typeof(double), UPFOutputComp.O_EMBEDDEDGEOGRID1D_EX),
                new PostDataColumnSchema("Nx", typeof(double), UPFOutputComp.O_EMBEDDEDGEOGRID1D_NX),
            };
        }
    }
}
