/*
 * Defines the plastic-property table layout for 2D elements, with the same structure as the
 * seepage schemas. A shared parent schema, tied to the standard property result group, owns a low
 * inner schema and a high inner schema. Each inner schema keeps three base frozen columns and adds
 * a node column. It then lists a step column and seven localized data columns, the same number as
 * the seven aValue entries that PropertiesTableLowCtrl and PropertiesTableHighCtrl pass to AddRow
 * for each row. Unlike the seepage and truss schemas, these tables have no Time column.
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
    /// 데이터 테이블 스키마-plastic properties
    /// </summary>
    public class PropertiesTableSchema : PostParentElemTableSchema
    {
        /// <summary>
        /// CommandName is derived from this name by upper-casing it to "PROPERTIESTABLE".
        /// </summary>
        public const string NAME = "PropertiesTable";

        static PropertiesTableSchema _instance;
        /// <summary>
        /// Creates the schema on the first call and returns the same object on every later call.
        /// </summary>
        public static PropertiesTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new PropertiesTableSchema();
            }

            return _instance;
        }
        /// <summary>
        /// Private, so callers go through GetInstance for the shared schema or through Clone for a
        /// separate copy.
        /// </summary>
        private PropertiesTableSchema()
        {
            ElemType = T_ELEM_CS._D_ELEM_TYPE_2D;
            DisplayName = TM._LS("IDS_TB_PLSTRN_PROP_TABLE");
            Name = NAME;
            CommandName = Name.ToUpper();

            // Each inner schema is constructed with this parent, Low first and High second.
            InnerTableSchema = new PostInnerTableSchema[]
            {
                new PropertiesLowTableSchema(this),
                new PropertiesHighTableSchema(this)
            };
            Icon = null;
            // Ties the table to the standard property result group, not to a seepage or truss
            // group.
            ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_STD_PROPERTY;
        }
        /// <summary>
        /// 복제!
        /// </summary>
        /// <returns>복제된 개채</returns>
        public override object Clone()
        {
            // Clone builds a new instance with its own inner schemas; the shared instance is not
            // touched.
            PropertiesTableSchema schema = new PropertiesTableSchema();
            return schema;
        }

        /// <summary>
        /// Runs the base update first, then resets the display name in the current language.
        /// </summary>
        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = TM._LS("IDS_TB_PLSTRN_PROP_TABLE");
        }

        /// <summary>
        /// The parent shows only a node column in its frozen area and only a step column outside
        /// it.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            return new PostColumnSchema[]
            {
                new PostNodeColumnSchema(true, true)
            };
        }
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
    public class PropertiesLowTableSchema : PostInnerElemTableSchema
    {
        public const string NAME = "Low";
        /// <summary>
        /// The parent is passed to the base constructor; Clone reuses the same Parent for its copy.
        /// </summary>
        public PropertiesLowTableSchema(PostTableSchema parent)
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
            PropertiesLowTableSchema schema = new PropertiesLowTableSchema(Parent);
            return schema;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = TM._LS("IDS_TB_LOW_ELEMENT");
        }

        /// <summary>
        /// Needs the base to return at least three frozen columns. Only the first three are kept,
        /// and a node column is added as the fourth.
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
        /// Step column first, then seven double columns with localized headers, each bound to one
        /// plasticity output component. Their count matches the seven values in columns 0 to 6 of
        /// each aValue row added by the property controllers.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            return new PostColumnSchema[]
            {
                new PostStepColumnSchema(),
                new PostDataColumnSchema(TM._LS("IDS_TB_PLSTRN_PROP_SHRM_INI"), typeof(double), UPFOutputComp.OC_OUTPUT_2D_PLASTICITY_PROP_INIT_MAX_SHEAR),
                new PostDataColumnSchema(TM._LS("IDS_TB_PLSTRN_PROP_SHRM_CONV"), typeof(double), UPFOutputComp.OC_OUTPUT_2D_PLASTICITY_PROP_CONVERGED_MAX_SHEAR),
                new PostDataColumnSchema(TM._LS("IDS_TB_PLSTRN_PROP_SHRM_RATIO"), typeof(double), UPFOutputComp.OC_OUTPUT_2D_PLASTICITY_PROP_SHEAR_RATIO),
                new PostDataColumnSchema(TM._LS("IDS_TB_PLSTRN_PROP_DAMP_CONV"), typeof(double), UPFOutputComp.OC_OUTPUT_2D_PLASTICITY_PROP_CONVERGED_DAMPING_RATIO),
                new PostDataColumnSchema(TM._LS("IDS_TB_PLSTRN_PROP_MAX_SHR"), typeof(double), UPFOutputComp.OC_OUTPUT_2D_PLASTICITY_PROP_MAX_SHEAR),
                new PostDataColumnSchema(TM._LS("IDS_TB_PLSTRN_PROP_EFF_SHR"), typeof(double), UPFOutputComp.OC_OUTPUT_2D_PLASTICITY_PROP_EFFECTIVE_SHEAR),
                new PostDataColumnSchema(TM._LS("IDS_TB_PLSTRN_PROP_VS_CONV"), typeof(double), UPFOutputComp.OC_OUTPUT_2D_PLASTICITY_PROP_CONVERGED_VS)
            };
        }
    }
    /// <summary>
    /// 데이터 테이블 스키마-high
    /// </summary>
    public class PropertiesHighTableSchema : PostInnerElemTableSchema
    {
        public const string NAME = "High";
        /// <summary>
        /// Same as the low schema apart from its name and display-name key.
        /// </summary>
        public PropertiesHighTableSchema(PostTableSchema parent)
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
            PropertiesHighTableSchema schema = new PropertiesHighTableSchema(Parent);
            return schema;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = TM._LS("IDS_TB_HIGH_ELEMENT");
        }

        /// <summary>
        /// Same frozen layout as the low schema: three base columns plus a node column.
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
        /// Same seven columns in the same order as the low schema, so both property tables line up
        /// column for column.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            return new PostColumnSchema[]
            {
                new PostStepColumnSchema(),
                new PostDataColumnSchema(TM._LS("IDS_TB_PLSTRN_PROP_SHRM_INI"), typeof(double), UPFOutputComp.OC_OUTPUT_2D_PLASTICITY_PROP_INIT_MAX_SHEAR),
                new PostDataColumnSchema(TM._LS("IDS_TB_PLSTRN_PROP_SHRM_CONV"), typeof(double), UPFOutputComp.OC_OUTPUT_2D_PLASTICITY_PROP_CONVERGED_MAX_SHEAR),
                new PostDataColumnSchema(TM._LS("IDS_TB_PLSTRN_PROP_SHRM_RATIO"), typeof(double), UPFOutputComp.OC_OUTPUT_2D_PLASTICITY_PROP_SHEAR_RATIO),
                new PostDataColumnSchema(TM._LS("IDS_TB_PLSTRN_PROP_DAMP_CONV"), typeof(double), UPFOutputComp.OC_OUTPUT_2D_PLASTICITY_PROP_CONVERGED_DAMPING_RATIO),
                new PostDataColumnSchema(TM._LS("IDS_TB_PLSTRN_PROP_MAX_SHR"), typeof(double), UPFOutputComp.OC_OUTPUT_2D_PLASTICITY_PROP_MAX_SHEAR),
                new PostDataColumnSchema(TM._LS("IDS_TB_PLSTRN_PROP_EFF_SHR"), typeof(double), UPFOutputComp.OC_OUTPUT_2D_PLASTICITY_PROP_EFFECTIVE_SHEAR),
                new PostDataColumnSchema(TM._LS("IDS_TB_PLSTRN_PROP_VS_CONV"), typeof(double), UPFOutputComp.OC_OUTPUT_2D_PLASTICITY_PROP_CONVERGED_VS)
            };
        }
    }
}
