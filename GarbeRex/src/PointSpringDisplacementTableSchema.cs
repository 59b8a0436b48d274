/*
 * Defines the point-spring displacement result table as a single shared schema tied to the spring
 * point displacement result group. GetColumnsOutFreeze supplies a step column, a time column and
 * three data columns named Dx, Dz and Ry.
 */
namespace GarbeRex
{
    using System;

    using GarbeRex.Properties;

    using gdbAdapter;
    using MAF.UI.Forms.Grid;
    using GTS2D_adp;

    public class PointSpringDisplacementTableSchema : PostNodeTableSchema
    {
        public const string NAME = "PointSpringDisplacementTable";

        private static PointSpringDisplacementTableSchema _instance;
        public static PointSpringDisplacementTableSchema GetInstance()
        {
            if (_instance == null)
            {
                // Built on the first call and reused afterwards.
                _instance = new PointSpringDisplacementTableSchema();
            }

            return _instance;
        }

        private PointSpringDisplacementTableSchema()
        {
            this.DisplayName = TM._LS("IDS_TB_POINTSPRINGDISP_TABLE");
            this.Name = NAME;
            this.CommandName = this.Name.ToUpper(); ;
            this.Icon = null;

            this.ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_SPRING_POINT_DISPLACEMENT;
        }

        public override object Clone()
        {
            // A fresh instance from the private constructor, not _instance, so a clone is a
            // separate object from the shared one.
            PointSpringDisplacementTableSchema tableSchema = new PointSpringDisplacementTableSchema();

            return tableSchema;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();

            // DisplayName is read again after the base update.
            DisplayName = TM._LS("IDS_TB_POINTSPRINGDISP_TABLE");
        }

        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            // Time values use the ".00000" format, which gives five decimal places.
            PostColumnSchema[] aSchemaColumns =
                new PostColumnSchema[5]
                {
                    new PostStepColumnSchema(),
                    new PostColumnSchema("Time",TM._LS("IDS_TIME"),typeof(Double),".00000"),
                    new PostDataColumnSchema("Dx",typeof(Double),UPFOutputComp.NODAL_POINT_DISP_TX),
                    new PostDataColumnSchema("Dz",typeof(Double),UPFOutputComp.NODAL_POINT_DISP_TZ),
                    new PostDataColumnSchema("Ry",typeof(Double),UPFOutputComp.NODAL_POINT_DISP_RY)
                };
            return aSchemaColumns;
        }
    }
}
