/*
 * Defines the truss result table for 1D truss elements as one shared schema with no inner tables.
 * Its frozen area has three base columns plus a part column. Outside the frozen area it has a step
 * column, a Time column and three result columns: Sx, Ex and Nx. Clone creates a separate
 * instance, and LangUpdate re-reads the localized display name.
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
    /// 트러스테이블 스키마
    /// </summary>
    public class TrussTableSchema : PostElemTableSchema
    {
        public const string NAME = "TrussTable";
        static TrussTableSchema _instance;
        /// <summary>
        /// Creates the schema on the first call; every later call returns that same instance.
        /// </summary>
        public static TrussTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new TrussTableSchema();
            }

            return _instance;
        }
        private TrussTableSchema()
        {
            ElemType = T_ELEM_CS._D_ELEM_TYPE_1D_TRUSS;
            DisplayName = TM._LS("IDS_TB_TRUSS_TABLE");
            Name = NAME;
            CommandName = Name.ToUpper();
            Icon = null;
            // Ties the table to the truss result group; the element type set above limits it to 1D
            // truss elements.
            ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_TRUSS;
        }
        /// <summary>
        /// 복제!
        /// </summary>
        /// <returns>복제된 개채</returns>
        public override object Clone()
        {
            TrussTableSchema schema = new TrussTableSchema();
            return schema;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = TM._LS("IDS_TB_TRUSS_TABLE");
        }

        /// <summary>
        /// Keeps the first three base frozen columns and adds a part column built with argument 2;
        /// TrussTableCtrl finds this column by PostPartColumnSchema.NameSC.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            PostColumnSchema[] cols = base.GetColumnsInFreeze();
            return new PostColumnSchema[]
            {
                cols[0],
                cols[1],
                cols[2],
                new PostPartColumnSchema(2)
            };
        }
        /// <summary>
        /// TrussTableCtrl fills Time with the rounded step value, and fills Sx, Ex and Nx with
        /// aValue columns 0, 1 and 3, in that order.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            return new PostColumnSchema[]
            {
                new PostStepColumnSchema(),
                new PostColumnSchema("Time", TM._LS("IDS_TIME"), typeof(double), ".00000"),
                new PostDataColumnSchema("Sx", typeof(double), UPFOutputComp.OC_OUTPUT_1D_STRESS_AXX),
                new PostDataColumnSchema("Ex", typeof(double), UPFOutputComp.OC_OUTPUT_1D_STRAIN_AXX),
                new PostDataColumnSchema("Nx", typeof(double), UPFOutputComp.OC_OUTPUT_1D_FORCE_FX)
            };
        }
    }
}
