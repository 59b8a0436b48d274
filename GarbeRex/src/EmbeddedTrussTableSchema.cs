/*
 * Describes the post-processing result table for embedded truss elements as a lazily created
 * single instance. It fixes the element type and result group, keeps the first three frozen base
 * columns plus a part column, and shows the step, time and three embedded-rod outputs in the
 * scrolling area.
 */
using System;
using GTS2D_adp;
using gdbAdapter;
using GarbeRex.Properties;

namespace GarbeRex
{
    public class EmbeddedTrussTableSchema : PostElemTableSchema
    {
        public const string NAME = "EmbeddedTrussTable";

        private static EmbeddedTrussTableSchema _instance;

        public static EmbeddedTrussTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new EmbeddedTrussTableSchema();
            }
            return _instance;
        }

        private EmbeddedTrussTableSchema()
        {
            ElemType = T_ELEM_CS._D_ELEM_TYPE_1D_EM_TRUSS;
            DisplayName = TM._LS("IDS_TB_EMBEDDEDTRUSS_TABLE");
            Name = NAME;
            CommandName = Name.ToUpper();
            Icon = null;
            ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_EMBEDDED_TRUSS;
        }

        /// <summary>
        /// Returns a new object built by the private constructor rather than the shared instance,
        /// so the copy carries only the constructor's settings.
        /// </summary>
        public override object Clone()
        {
            EmbeddedTrussTableSchema clone = new EmbeddedTrussTableSchema();
            return clone;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = TM._LS("IDS_TB_EMBEDDEDTRUSS_TABLE");
        }

        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            PostColumnSchema[] aFreezedPreColumn = base.GetColumnsInFreeze();
            // Requires the base to return at least three frozen columns. Any columns beyond the
            // third are dropped, and PostPartColumnSchema(2) is appended.
            PostColumnSchema[] aColumn = new PostColumnSchema[]{aFreezedPreColumn[0], aFreezedPreColumn[1], aFreezedPreColumn[2], new PostPartColumnSchema(2)};
            return aColumn;
        }

        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            // Time is shown with five decimals. Sx, Ex and Nx read the EmbedRod stress, axial
            // strain and axial force components.
            PostColumnSchema[] aColumn =
            {
                new PostStepColumnSchema(),
                new PostColumnSchema("Time", TM._LS("IDS_TIME"), typeof(double), ".00000"),
                new PostDataColumnSchema("Sx", typeof(double), UPFOutputComp.EmbedRod_Stress),
                new PostDataColumnSchema("Ex", typeof(double), UPFOutputComp.EmbedRod_AxialStrain),
                new PostDataColumnSchema("Nx", typeof(double), UPFOutputComp.EmbedRod_AxialForce),
            };
            return aColumn;
        }

    }
}
