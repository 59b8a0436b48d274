/*
 * Describes the LIQCA beam-strain result table for 1D LIQCA beam elements as a lazily created
 * shared instance. The frozen part keeps the first three base columns and adds a part column built
 * with 2. The scrolling part lists step, time and three strain columns, in the same order in which
 * the table control writes row cells.
 */
using System;
using gdbAdapter;

namespace GarbeRex
{
    public class LIQCAStrainBeamTableSchema : PostElemTableSchema
    {
        public const string NAME = "LIQCAStrainBeamTable";

        private static LIQCAStrainBeamTableSchema _instance = null;

        /// <summary>
        /// Builds the instance on the first call and hands back the same object afterwards.
        /// </summary>
        public static LIQCAStrainBeamTableSchema GetInstance()
        {
            if (_instance == null)
                _instance = new LIQCAStrainBeamTableSchema();
            return _instance;
        }
        private LIQCAStrainBeamTableSchema()
        {
            ElemType = T_ELEM_CS._D_ELEM_TYPE_1D_LIQC_BEAM;
            DisplayName = GTS2D_adp.TM._LS("IDS_TB_STRN_BEAM_TABLE");
            Name = NAME;
            CommandName = Name.ToUpper();
            Icon = null;
            ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_LIQCA_STRAIN_BEAM;
        }

        /// <summary>
        /// A new instance from the private constructor stands in for a copy, so no state set after
        /// construction carries over.
        /// </summary>
        public override System.Object Clone()
        {
            LIQCAStrainBeamTableSchema clone = new LIQCAStrainBeamTableSchema();

            return clone;
        }
        /// <summary>
        /// The title is reloaded after the base language update so that it follows the current
        /// language.
        /// </summary>
        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = GTS2D_adp.TM._LS("IDS_TB_STRN_BEAM_TABLE");
        }        

        /// <summary>
        /// Base columns 0 to 2 are reused, so the base must return at least three columns.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            PostColumnSchema[] inColumns = base.GetColumnsInFreeze();
            PostColumnSchema[] columns =
            {
                inColumns[0], inColumns[1], inColumns[2],
                new PostPartColumnSchema(2)
            };      
            

            return columns;
        }

        /// <summary>
        /// The three data columns map to the UXX, UXY and UXZ output components under strain
        /// labels. Their order matches the result indices 0, 1 and 2 used in each row.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            PostColumnSchema[] columns =
            {
                new PostStepColumnSchema(),
                new PostColumnSchema("Time", GTS2D_adp.TM._LS("IDS_TIME"), typeof(double), ".00000"),
                new PostDataColumnSchema("Axial Strain", typeof(double), UPFOutputComp.UXX),
                new PostDataColumnSchema("Shear Strain", typeof(double), UPFOutputComp.UXY),
                new PostDataColumnSchema("Cuvature", typeof(double), UPFOutputComp.UXZ)

            };
            return columns;
        }


    }
}
