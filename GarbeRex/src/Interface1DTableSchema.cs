/*
 * Single top-level schema for the 1D interface result table, tied to the 2D interface element type
 * and the line-interface result group. It owns two inner schemas, Low then High, each built with
 * this instance as parent. Its own columns are a frozen node column and scrolling step and time
 * columns.
 */
using gdbAdapter;

namespace GarbeRex
{
    public class Interface1DTableSchema : PostParentElemTableSchema
    {
        public const string NAME = "Interface1DTable";

        #region Singleton
        private static Interface1DTableSchema _instance = null;

        /// <summary>
        /// The first call creates the instance; every later call returns that same object.
        /// </summary>
        public static Interface1DTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new Interface1DTableSchema();
            }
            return _instance;
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Private, so instances come only from GetInstance and Clone.
        /// </summary>
        private Interface1DTableSchema()
        {
            ElemType = T_ELEM_CS._D_ELEM_TYPE_2D_INTERFACE;
            DisplayName = GTS2D_adp.TM._LS("IDS_TB_INTERFACE1DTABLE");
            Name = NAME;
            // Upper-casing Name gives the command name "INTERFACE1DTABLE".
            CommandName = Name.ToUpper();
            // Low is listed before High, and both receive this instance as their parent.
            InnerTableSchema = new PostInnerTableSchema[] { new Interface1DLowTableSchema(this), new Interface1DHighTableSchema(this) };
            Icon = null;
            ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_LINE_INTERFACE;
        }
        #endregion


        #region Method
        /// <summary>
        /// The clone goes through the private constructor, not GetInstance, so it is a separate
        /// object with its own new inner schemas.
        /// </summary>
        public override object Clone()
        {
            Interface1DTableSchema clone = new Interface1DTableSchema();
            return clone;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = GTS2D_adp.TM._LS("IDS_TB_INTERFACE1DTABLE");
        }

        #endregion

        #region Override method
        /// <summary>
        /// Only the node column stays frozen at this level.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            return new PostColumnSchema[]
            {
                new PostNodeColumnSchema(false, true),
            };
        }

        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            return new PostColumnSchema[]
            {
                new PostStepColumnSchema(),
                new PostColumnSchema("Time", GTS2D_adp.TM._LS("IDS_TIME"), typeof(double), ".00000"),
            };
        }
        #endregion
    }
}
