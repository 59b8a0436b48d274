/*
 * Defines the column layout of the plane-strain seepage result table for 2D elements. A parent
 * schema is kept as one shared instance and owns two inner schemas, one for low elements and one
 * for high elements, each built with the parent as its owner. The parent adds only a node column
 * and a step column. Each inner schema keeps the first three frozen columns its base produces and
 * adds a node column, then lists a step column, a Time column and ten seepage result columns.
 * LangUpdate on each schema re-reads its localized display name.
 */
using System;

using MAF.UI.Forms;
using MAF.UI.Forms.Grid;

using gdbAdapter;
using MLib;

using GTS2D_adp;

namespace GarbeRex
{
    /// <summary>
    /// 데이터 테이블 스키마
    /// </summary>
    public class PlaneStrainSeepageTableSchema : PostParentElemTableSchema
    {
        /// <summary>
        /// Table name; CommandName is made from it by upper-casing, which gives
        /// "PLANESTRAINSEEPAGETABLE".
        /// </summary>
        public const string NAME = "PlaneStrainSeepageTable";

        /// <summary>
        /// Holds the shared schema; it stays null until the first GetInstance call.
        /// </summary>
        static PlaneStrainSeepageTableSchema _instance;
        /// <summary>
        /// Returns the shared schema and creates it on the first call; every later call returns
        /// that same object.
        /// </summary>
        public static PlaneStrainSeepageTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new PlaneStrainSeepageTableSchema();
            }

            return _instance;
        }
        /// <summary>
        /// Private, so code outside the class gets this schema only through GetInstance or Clone.
        /// </summary>
        private PlaneStrainSeepageTableSchema()
        {
            ElemType = T_ELEM_CS._D_ELEM_TYPE_2D;
            // The display name is localized here and again in LangUpdate, so both places must use
            // the same resource key.
            DisplayName = TM._LS("IDS_TB_PLANESTRAINSEEPAGE_TABLE");
            Name = NAME;
            CommandName = Name.ToUpper();

            // Both inner schemas are given this parent, in the order Low then High.
            InnerTableSchema = new PostInnerTableSchema[]
            {
                new PlaneStrainSeepageLowTableSchema(this),
                new PlaneStrainSeepageHighTableSchema(this)
            };
            Icon = null;
            // Ties this table to the plane seepage force result group.
            ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_PLANE_SEEP_FORCE;
        }
        /// <summary>
        /// 복제!
        /// </summary>
        /// <returns>복제된 개채</returns>
        public override object Clone()
        {
            // Clone does not return the shared instance; it runs the private constructor again, so
            // the copy gets its own Low and High inner schemas and the display name for the
            // current language.
            PlaneStrainSeepageTableSchema schema = new PlaneStrainSeepageTableSchema();
            return schema;
        }

        public override void LangUpdate()
        {
            // The base update runs first, and then the display name is set again from the current
            // language.
            base.LangUpdate();
            DisplayName = TM._LS("IDS_TB_PLANESTRAINSEEPAGE_TABLE");
        }

        /// <summary>
        /// The parent's frozen area holds a single node column; the two true arguments are passed
        /// on unchanged.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            return new PostColumnSchema[]
            {
                new PostNodeColumnSchema(true, true)
            };
        }
        /// <summary>
        /// Outside the frozen area the parent has only the step column; the result columns are
        /// defined by the inner schemas.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            return new PostColumnSchema[]
            {
                new PostStepColumnSchema()
            };
        }
    }

    /// <summary>
    /// 데이터 테이블 스키마-low
    /// </summary>
    public class PlaneStrainSeepageLowTableSchema : PostInnerElemTableSchema
    {
        public const string NAME = "Low";
        /// <summary>
        /// The parent is handed to the base constructor, and Clone passes the same Parent on to its
        /// copy.
        /// </summary>
        public PlaneStrainSeepageLowTableSchema(PostTableSchema parent)
            : base(parent)
        {
            DisplayName = TM._LS("IDS_TB_LOW_ELEMENT");
            Name = NAME;
        }
        /// <summary>
        /// 복제!
        /// </summary>
        /// <returns>복제된 개채</returns>
        public override object Clone()
        {
            PlaneStrainSeepageLowTableSchema schema = new PlaneStrainSeepageLowTableSchema(Parent);
            return schema;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = TM._LS("IDS_TB_LOW_ELEMENT");
        }

        /// <summary>
        /// Needs the base to return at least three frozen columns. It keeps cols[0] to cols[2],
        /// drops any columns after them and adds a node column, so the frozen area ends up with
        /// four columns.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            PostColumnSchema[] cols = base.GetColumnsInFreeze();
            return new PostColumnSchema[]
            {
                cols[0],
                cols[1],
                cols[2],
                new PostNodeColumnSchema(true, true)
            };
        }
        /// <summary>
        /// Column order is step, then Time shown with five decimals by the ".00000" format, then
        /// ten double columns, each bound to one output component. Only the Time header is
        /// localized; the other headers are fixed text.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            return new PostColumnSchema[]
            {
                new PostStepColumnSchema(),
                new PostColumnSchema("Time", TM._LS("IDS_TIME"), typeof(double), ".00000"),
                new PostDataColumnSchema("VX(V)", typeof(double), UPFOutputComp.OC_OUTPUT_2D_PLANE_STRAIN_SEEPAGE_VELOCITY_LIQUID_X),
                new PostDataColumnSchema("VZ(V)", typeof(double), UPFOutputComp.OC_OUTPUT_2D_PLANE_STRAIN_SEEPAGE_VELOCITY_LIQUID_Z),
                new PostDataColumnSchema("VXZ(V)",typeof(double), UPFOutputComp.OC_OUTPUT_2D_PLANE_STRAIN_SEEPAGE_VELOCITY_LIQUID_XZ),
                new PostDataColumnSchema("GX(V)", typeof(double), UPFOutputComp.OC_OUTPUT_2D_PLANE_STRAIN_SEEPAGE_FLOW_LIQUID_X),
                new PostDataColumnSchema("GZ(V)", typeof(double), UPFOutputComp.OC_OUTPUT_2D_PLANE_STRAIN_SEEPAGE_FLOW_LIQUID_Z),
                new PostDataColumnSchema("GXZ(V)",typeof(double), UPFOutputComp.OC_OUTPUT_2D_PLANE_STRAIN_SEEPAGE_FLOW_LIQUID_XZ),
                new PostDataColumnSchema("CX",    typeof(double), UPFOutputComp.OC_OUTPUT_2D_PLANE_STRAIN_SEEPAGE_COEFFICIENT_PERMEABILITY_X),
                new PostDataColumnSchema("CZ",    typeof(double), UPFOutputComp.OC_OUTPUT_2D_PLANE_STRAIN_SEEPAGE_COEFFICIENT_PERMEABILITY_Z),
                new PostDataColumnSchema("V.W.C.",typeof(double), UPFOutputComp.OC_OUTPUT_2D_PLANE_STRAIN_SEEPAGE_VOID_WATER_CONTENT),
                new PostDataColumnSchema("Saturation",typeof(double), UPFOutputComp.OC_OUTPUT_2D_PLANE_STRAIN_SEEPAGE_SATURATION)
            };
        }
    }

    /// <summary>
    /// 데이터 테이블 스키마-high
    /// </summary>
    public class PlaneStrainSeepageHighTableSchema : PostInnerElemTableSchema
    {
        public const string NAME = "High";
        /// <summary>
        /// Same as the Low schema except for its name and display-name key.
        /// </summary>
        public PlaneStrainSeepageHighTableSchema(PostTableSchema parent)
            : base(parent)
        {
            DisplayName = TM._LS("IDS_TB_HIGH_ELEMENT");
            Name = NAME;
        }
        /// <summary>
        /// 복제!
        /// </summary>
        /// <returns>복제된 개채</returns>
        public override object Clone()
        {
            PlaneStrainSeepageHighTableSchema schema = new PlaneStrainSeepageHighTableSchema(Parent);
            return schema;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = TM._LS("IDS_TB_HIGH_ELEMENT");
        }

        /// <summary>
        /// Builds the frozen columns the same way as the Low schema: three base columns plus a node
        /// column.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            PostColumnSchema[] cols = base.GetColumnsInFreeze();
            return new PostColumnSchema[]
            {
                cols[0],
                cols[1],
                cols[2],
                new PostNodeColumnSchema(true, true)
            };
        }
        /// <summary>
        /// This list is the same as the Low schema's column list, so the low and high tables show
        /// the same columns in the same order.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            return new PostColumnSchema[]
            {
                new PostStepColumnSchema(),
                new PostColumnSchema("Time", TM._LS("IDS_TIME"), typeof(double), ".00000"),
                new PostDataColumnSchema("VX(V)", typeof(double), UPFOutputComp.OC_OUTPUT_2D_PLANE_STRAIN_SEEPAGE_VELOCITY_LIQUID_X),
                new PostDataColumnSchema("VZ(V)", typeof(double), UPFOutputComp.OC_OUTPUT_2D_PLANE_STRAIN_SEEPAGE_VELOCITY_LIQUID_Z),
                new PostDataColumnSchema("VXZ(V)",typeof(double), UPFOutputComp.OC_OUTPUT_2D_PLANE_STRAIN_SEEPAGE_VELOCITY_LIQUID_XZ),
                new PostDataColumnSchema("GX(V)", typeof(double), UPFOutputComp.OC_OUTPUT_2D_PLANE_STRAIN_SEEPAGE_FLOW_LIQUID_X),
                new PostDataColumnSchema("GZ(V)", typeof(double), UPFOutputComp.OC_OUTPUT_2D_PLANE_STRAIN_SEEPAGE_FLOW_LIQUID_Z),
                new PostDataColumnSchema("GXZ(V)",typeof(double), UPFOutputComp.OC_OUTPUT_2D_PLANE_STRAIN_SEEPAGE_FLOW_LIQUID_XZ),
                new PostDataColumnSchema("CX",    typeof(double), UPFOutputComp.OC_OUTPUT_2D_PLANE_STRAIN_SEEPAGE_COEFFICIENT_PERMEABILITY_X),
                new PostDataColumnSchema("CZ",    typeof(double), UPFOutputComp.OC_OUTPUT_2D_PLANE_STRAIN_SEEPAGE_COEFFICIENT_PERMEABILITY_Z),
                new PostDataColumnSchema("V.W.C.",typeof(double), UPFOutputComp.OC_OUTPUT_2D_PLANE_STRAIN_SEEPAGE_VOID_WATER_CONTENT),
                new PostDataColumnSchema("Saturation",typeof(double), UPFOutputComp.OC_OUTPUT_2D_PLANE_STRAIN_SEEPAGE_SATURATION)
            };
        }
    }
}
