/*
 * Defines the plane strain stress table schema as a parent with two inner tabs, Low and High. The
 * parent is a single shared instance for 2D elements. It creates both inner schemas, passes itself
 * to them as their parent and holds them in InnerTableSchema. The parent's own columns are only a
 * node column and the step column. Each inner schema adds the first three base columns, a node
 * column, the step, a Time column with five decimals and the stress output columns, in the order
 * in which the Low table control passes values to AddRow.
 */
using System;
using gdbAdapter;
using GTS2D_adp;

namespace GarbeRex
{
    public class PlaneStrainStressTableSchema : PostParentElemTableSchema
    {
        public const string NAME = "PlaneStrainStressTable";

        private static PlaneStrainStressTableSchema _instance;
        /// <summary>
        /// Created on the first call and returned on every later call, so the inner schemas are
        /// built once per instance.
        /// </summary>
        public static PlaneStrainStressTableSchema GetInstance()
        {
            if (_instance == null)
                _instance = new PlaneStrainStressTableSchema();

            return _instance;
        }
        private PlaneStrainStressTableSchema()
        {            
            ElemType = T_ELEM_CS._D_ELEM_TYPE_2D;
            DisplayName = TM._LS("IDS_TB_PLANESTRAINSTRESS_TABLE");
            Name = NAME;
			CommandName = this.Name.ToUpper();
            // Low sits at index 0 and High at index 1, and each holds a reference back to this
            // parent.
            InnerTableSchema = new PostInnerTableSchema[] {
                new PlaneStrainStressLowTableSchema(this), 
                new PlaneStrainStressHighTableSchema(this) };
            Icon = null;

            ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_PLANE_STRESS;
        }

        /// <summary>
        /// A fresh instance from the private constructor, which also builds new Low and High inner
        /// schemas of its own.
        /// </summary>
        public override object Clone()
        {
            var clone = new PlaneStrainStressTableSchema();

            return clone;
        }        

        /// <summary>
        /// The base update runs first, then the display name is re-read so a language change
        /// reaches it.
        /// </summary>
        public override void LangUpdate()
        {
            base.LangUpdate();

            DisplayName = TM._LS("IDS_TB_PLANESTRAINSTRESS_TABLE");
        }

        /// <summary>
        /// Unlike the inner schemas, no base columns are reused here; the node column alone stays
        /// frozen.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            return new PostColumnSchema[] { new PostNodeColumnSchema(true, true) };
        }

        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {            
            return new PostColumnSchema[]
            {
                new PostStepColumnSchema(),
            };
        }        
    }
    
    /// <summary>
    /// Column layout for the Low tab; the Low table control fills its values from the plane strain
    /// stress records in the same order.
    /// </summary>
    public class PlaneStrainStressLowTableSchema : PostInnerElemTableSchema
    {
        public const string NAME = "Low";

        public PlaneStrainStressLowTableSchema(PostTableSchema parent)
        : base(parent)
        {
            DisplayName = TM._LS("IDS_TB_LOW_ELEMENT");
            Name = NAME;
        }

        /// <summary>
        /// The clone points at the same parent object as this schema, not at a copy of it.
        /// </summary>
        public override object Clone()
        {
            var clone = new PlaneStrainStressLowTableSchema(this.Parent);

            return clone;
        }

        /// <summary>
        /// Refreshes the tab caption after the base language update.
        /// </summary>
        public override void LangUpdate()
        {
            base.LangUpdate();

            DisplayName = TM._LS("IDS_TB_LOW_ELEMENT");
        }

        /// <summary>
        /// The frozen part is the first three base columns plus a node column, which the control
        /// fills with either the center label or a node key.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            var baseColumns = base.GetColumnsInFreeze();

            return new PostColumnSchema[]
            {
                baseColumns[0],
                baseColumns[1],
                baseColumns[2],
                new PostNodeColumnSchema(true, true),
            };
        }

        /// <summary>
        /// Entries map one to one onto the AddRow arguments that follow the node column: step,
        /// time, then sixteen stress values, of which the last four have localized headers.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            return new PostColumnSchema[]
            {
                new PostStepColumnSchema(),
                new PostColumnSchema("Time", TM._LS("IDS_TIME"), typeof(double), ".00000"),
                new PostDataColumnSchema("SXX'", typeof(double), UPFOutputComp.O_PLSTRN_STRS_L_SXX),
                new PostDataColumnSchema("SYY'", typeof(double), UPFOutputComp.O_PLSTRN_STRS_L_SYY),
                new PostDataColumnSchema("SZZ'", typeof(double), UPFOutputComp.O_PLSTRN_STRS_L_SZZ),
                new PostDataColumnSchema("P1", typeof(double), UPFOutputComp.O_PLSTRN_STRS_L_P1),
                new PostDataColumnSchema("P2", typeof(double), UPFOutputComp.O_PLSTRN_STRS_L_P2),
                new PostDataColumnSchema("P3", typeof(double), UPFOutputComp.O_PLSTRN_STRS_L_P3),
                new PostDataColumnSchema("SXX", typeof(double), UPFOutputComp.O_PLSTRN_STRS_SXX),
                new PostDataColumnSchema("SYY", typeof(double), UPFOutputComp.O_PLSTRN_STRS_SYY),
                new PostDataColumnSchema("SZZ", typeof(double), UPFOutputComp.O_PLSTRN_STRS_SZZ),
                new PostDataColumnSchema("SXZ", typeof(double), UPFOutputComp.O_PLSTRN_STRS_SXZ),
                new PostDataColumnSchema("Tresca", typeof(double), UPFOutputComp.O_PLSTRN_STRS_TRS),
                new PostDataColumnSchema("von Mises", typeof(double), UPFOutputComp.O_PLSTRN_STRS_MIS),
                new PostDataColumnSchema(TM._LS("IDS_TB_WATERPRESSURE"), typeof(double), UPFOutputComp.O_PLSTRN_STRS_WTR_PRE),
                new PostDataColumnSchema(TM._LS("IDS_TB_PLANESTRAINSTRESS_OVERWATERPRESSURE"), typeof(double), UPFOutputComp.O_PLSTRN_STRS_OVR_WTR_PRE),
                new PostDataColumnSchema(TM._LS("IDS_TB_PLANESTRAINSTRESS_EFFECTIVESTRESS"), typeof(double), UPFOutputComp.O_PLSTRN_STRS_EFCT_STRS),
                new PostDataColumnSchema(TM._LS("IDS_TB_PLANESTRAINSTRESS_SHEARSTRESS"), typeof(double), UPFOutputComp.O_PLSTRN_STRS_SHR_STRS)
            };
        }
    }

    /// <summary>
    /// Column layout for the High tab, set up like the Low one but with its own name and caption.
    /// </summary>
    public class PlaneStrainStressHighTableSchema : PostInnerElemTableSchema
    {
        public const string NAME = "High";

        public PlaneStrainStressHighTableSchema(PostTableSchema parent)
        : base(parent)
        {
            DisplayName = TM._LS("IDS_TB_HIGH_ELEMENT");
            Name = NAME;
        }

        /// <summary>
        /// Shares the parent reference with this schema.
        /// </summary>
        public override object Clone()
        {
            var clone = new PlaneStrainStressHighTableSchema(this.Parent);

            return clone;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();

            DisplayName = TM._LS("IDS_TB_HIGH_ELEMENT");
        }

        /// <summary>
        /// Same frozen layout as the Low tab, so both tabs line up column for column.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            var baseColumns = base.GetColumnsInFreeze();

            return new PostColumnSchema[]
            {
                baseColumns[0],
                baseColumns[1],
                baseColumns[2],
                new PostNodeColumnSchema(true, true),
            };
        }

        /// <summary>
        /// Same entries as the Low list, including the output component ids, so any control filling
        /// this tab must pass values in the same order.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            return new PostColumnSchema[]
            {
                new PostStepColumnSchema(),
                new PostColumnSchema("Time", TM._LS("IDS_TIME"), typeof(double), ".00000"),
                new PostDataColumnSchema("SXX'", typeof(double), UPFOutputComp.O_PLSTRN_STRS_L_SXX),
                new PostDataColumnSchema("SYY'", typeof(double), UPFOutputComp.O_PLSTRN_STRS_L_SYY),
                new PostDataColumnSchema("SZZ'", typeof(double), UPFOutputComp.O_PLSTRN_STRS_L_SZZ),
                new PostDataColumnSchema("P1", typeof(double), UPFOutputComp.O_PLSTRN_STRS_L_P1),
                new PostDataColumnSchema("P2", typeof(double), UPFOutputComp.O_PLSTRN_STRS_L_P2),
                new PostDataColumnSchema("P3", typeof(double), UPFOutputComp.O_PLSTRN_STRS_L_P3),
                new PostDataColumnSchema("SXX", typeof(double), UPFOutputComp.O_PLSTRN_STRS_SXX),
                new PostDataColumnSchema("SYY", typeof(double), UPFOutputComp.O_PLSTRN_STRS_SYY),
                new PostDataColumnSchema("SZZ", typeof(double), UPFOutputComp.O_PLSTRN_STRS_SZZ),
                new PostDataColumnSchema("SXZ", typeof(double), UPFOutputComp.O_PLSTRN_STRS_SXZ),
                new PostDataColumnSchema("Tresca", typeof(double), UPFOutputComp.O_PLSTRN_STRS_TRS),
                new PostDataColumnSchema("von Mises", typeof(double), UPFOutputComp.O_PLSTRN_STRS_MIS),
                new PostDataColumnSchema(TM._LS("IDS_TB_WATERPRESSURE"), typeof(double), UPFOutputComp.O_PLSTRN_STRS_WTR_PRE),
                new PostDataColumnSchema(TM._LS("IDS_TB_PLANESTRAINSTRESS_OVERWATERPRESSURE"), typeof(double), UPFOutputComp.O_PLSTRN_STRS_OVR_WTR_PRE),
                new PostDataColumnSchema(TM._LS("IDS_TB_PLANESTRAINSTRESS_EFFECTIVESTRESS"), typeof(double), UPFOutputComp.O_PLSTRN_STRS_EFCT_STRS),
                new PostDataColumnSchema(TM._LS("IDS_TB_PLANESTRAINSTRESS_SHEARSTRESS"), typeof(double), UPFOutputComp.O_PLSTRN_STRS_SHR_STRS)
            };
        }
    }
}
