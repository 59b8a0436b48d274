/*
 * Describes a post-processing results table for 2D elements in the safety factor result group. A
 * single shared instance holds the low and high inner table schemas, and it supplies a frozen node
 * column and a scrolling step column to the PostParentElemTableSchema base.
 */
using System;
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    public class SafetyFactorTableSchema : PostParentElemTableSchema
    {
        public const string NAME = "SafetyFactorTable";

        /// <summary>
        /// Created on the first GetInstance call and reused after that.
        /// </summary>
        private static SafetyFactorTableSchema _instance = null;

        public static SafetyFactorTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new SafetyFactorTableSchema();
            }

            return _instance;
        }

        private SafetyFactorTableSchema()
        {
            ElemType = T_ELEM_CS._D_ELEM_TYPE_2D;
            DisplayName = TM._LS("IDS_TB_SAFETYFACTOR_TABLE");
            Name = NAME;
            CommandName = Name.ToUpper();

            // The inner schemas get this parent as an argument; the low one comes first, then the
            // high one.
            PostInnerTableSchema[] innerTableSchemas = 
            {
                new SafetyFactorLowTableSchema(this), 
                new SafetyFactorHighTableSchema(this)
            };

            InnerTableSchema = innerTableSchemas;

            Icon = null;

            ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_SAFETY_FACTOR;
        }

        /// <summary>
        /// The clone is a new object built by the private constructor, so it copies none of this
        /// instance's state.
        /// </summary>
        public override object Clone()
        {
            SafetyFactorTableSchema clonedSchema = new SafetyFactorTableSchema();

            return clonedSchema;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = TM._LS("IDS_TB_SAFETYFACTOR_TABLE");
        }

        /// <summary>
        /// The node column stays frozen in place while the other columns scroll.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            PostColumnSchema[] freezeCols =
            {
                new PostNodeColumnSchema(true,true),
            };

            return freezeCols;
        }

        /// <summary>
        /// The step column is placed outside the frozen area.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            PostColumnSchema[] outFreezeCols =
            {
                new PostStepColumnSchema(),
            };

            return outFreezeCols;
        }

    }

   
}
