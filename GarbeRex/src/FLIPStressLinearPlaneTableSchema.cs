/*
 * Describes the FLIP plane-stress result table for 2D elements. It covers a single shared schema
 * instance, its localized title and its column layout. The frozen part keeps the first three base
 * columns and appends a node column. The scrolling part holds step, time and nine stress columns,
 * and the table control looks those columns up by name when it removes some of them for a given
 * solver version.
 */
using System;
using gdbAdapter;

namespace GarbeRex
{
    public class FLIPStressLinearPlaneTableSchema : PostElemTableSchema
    {
        public const string NAME = "FLIPStressLinearPlaneTable";

        private static FLIPStressLinearPlaneTableSchema _instance = null;
        /// <summary>
        /// Creates the shared instance on the first call and returns that same object on every
        /// later call.
        /// </summary>
        public static FLIPStressLinearPlaneTableSchema GetInstance()
        {
            if (_instance == null)
                _instance = new FLIPStressLinearPlaneTableSchema();
            return _instance;
        }

        private FLIPStressLinearPlaneTableSchema()
        {
            ElemType = T_ELEM_CS._D_ELEM_TYPE_2D;
            DisplayName = GTS2D_adp.TM._LS("IDS_TB_STRS_PLAN_TABLE");
            Name = NAME;
            CommandName = Name.ToUpper();
            Icon = null;
            ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_FLIP_STRESS_LINEAR_PLANE;
        }

        /// <summary>
        /// Returns a fresh instance from the private constructor, not a copy. Any change made to
        /// this object after construction, such as removed columns, is not carried over.
        /// </summary>
        public override System.Object Clone()
        {
            FLIPStressLinearPlaneTableSchema clone = new FLIPStressLinearPlaneTableSchema();

            return clone;
        }

        /// <summary>
        /// Re-reads the title from the language table after the base update, so a language switch
        /// also changes the table name.
        /// </summary>
        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = GTS2D_adp.TM._LS("IDS_TB_STRS_PLAN_TABLE");
        }

        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            PostColumnSchema[] inColumns = base.GetColumnsInFreeze();
            // Keeps base columns 0 to 2 in place and appends the node column, so the base must
            // supply at least three columns.
            PostColumnSchema[] columns =
            {
                inColumns[0], inColumns[1], inColumns[2],
                new PostNodeColumnSchema(true, false)
            };

            return columns;
        }

        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            // The data column names, such as "PWP" and "Max Shr Strs", must equal the strings the
            // table control passes to RemoveColumn. Their order must also match the result values
            // the control writes into each row.
            PostColumnSchema[] columns =
            {
                new PostStepColumnSchema(),
                new PostColumnSchema("Time", GTS2D_adp.TM._LS("IDS_TIME"), typeof(double), ".00000"),
                new PostDataColumnSchema("xx", typeof(double), UPFOutputComp.STRS_X),
                new PostDataColumnSchema("zz", typeof(double), UPFOutputComp.STRS_Z),
                new PostDataColumnSchema("yy", typeof(double), UPFOutputComp.STRS_Y),
                new PostDataColumnSchema("xz", typeof(double), UPFOutputComp.STRS_ZX),
                new PostDataColumnSchema("PWP", typeof(double), UPFOutputComp.STRS_PRESSURE),
                new PostDataColumnSchema("Deg", typeof(double), UPFOutputComp.FLIP_DEGREE),
                new PostDataColumnSchema("P1", typeof(double), UPFOutputComp.FLIP_P1),
                new PostDataColumnSchema("P3", typeof(double), UPFOutputComp.FLIP_P3),
                new PostDataColumnSchema("Max Shr Strs", typeof(double), UPFOutputComp.FLIP_MS)

            };
            return columns;
        }

    }
}
