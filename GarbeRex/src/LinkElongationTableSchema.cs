/*
 * Describes the link-elongation result table for 1D elastic-link elements as a lazily created
 * shared instance. The frozen part keeps three base columns plus a part column built with 2. The
 * scrolling part lists step, time and the dDx, dDz and dRy elongation columns, whose order matches
 * the values the table control writes into each row.
 */
using System;
using gdbAdapter;

namespace GarbeRex
{
    public class LinkElongationTableSchema : PostElemTableSchema
    {
        public const string NAME = "LinkElongationTable";

        private static LinkElongationTableSchema _instance = null;

        /// <summary>
        /// The shared instance is built on the first call, and every later call returns it.
        /// </summary>
        public static LinkElongationTableSchema GetInstance()
        {
            if (_instance == null)
                _instance = new LinkElongationTableSchema();
            return _instance;
        }
        private LinkElongationTableSchema()
        {
            ElemType = T_ELEM_CS._D_ELEM_TYPE_1D_ELINK;
            DisplayName = GTS2D_adp.TM._LS("IDS_TB_LINKELONGATION_TABLE");
            Name = NAME;
            CommandName = Name.ToUpper();
            Icon = null;
            ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_LINK_ELONGATION;
        }

        /// <summary>
        /// A freshly constructed instance is returned, so it starts from the constructor's settings
        /// only.
        /// </summary>
        public override System.Object Clone()
        {
            LinkElongationTableSchema clone = new LinkElongationTableSchema();

            return clone;
        }
        /// <summary>
        /// The localized title is refreshed after the base update.
        /// </summary>
        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = GTS2D_adp.TM._LS("IDS_TB_LINKELONGATION_TABLE");
        }


        /// <summary>
        /// Base columns 0 to 2 are kept in place, so the base must provide at least three.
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
        /// The data columns map to the LNK_ELGN output components for x, z and y-rotation.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            PostColumnSchema[] columns =
            {
                new PostStepColumnSchema(),
                new PostColumnSchema("Time", GTS2D_adp.TM._LS("IDS_TIME"), typeof(double), ".00000"),
                new PostDataColumnSchema("dDx", typeof(double), UPFOutputComp.LNK_ELGN_DX),
                new PostDataColumnSchema("dDz", typeof(double), UPFOutputComp.LNK_ELGN_DZ),
                new PostDataColumnSchema("dRy", typeof(double), UPFOutputComp.LNK_ELGN_RY)
            };

            return columns;

        }

    }
}
