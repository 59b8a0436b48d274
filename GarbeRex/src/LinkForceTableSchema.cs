/*
 * Describes the link force table through one shared instance bound to the 1D elastic link element
 * type and its result group. Its frozen columns keep the first three inherited ones and add a part
 * column. The remaining columns list Step, Time and the Nx, Qz and My forces.
 */
using gdbAdapter;

namespace GarbeRex
{
    public class LinkForceTableSchema : PostElemTableSchema
    {
        public const string NAME = "LinkForceTable";
        private static LinkForceTableSchema _instance;

        /// <summary>
        /// Creates the instance on the first call and returns the same object afterward; the
        /// constructor is private.
        /// </summary>
        public static LinkForceTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new LinkForceTableSchema();
            }

            return _instance;
        }

        private LinkForceTableSchema()
            : base()
        {
            // Limits the table to 1D elastic link elements.
            ElemType = T_ELEM_CS._D_ELEM_TYPE_1D_ELINK;

            DisplayName = GTS2D_adp.TM._LS("IDS_TB_LINKFORCE_TABLE");
            Name = NAME;

            CommandName = Name.ToUpper();
            Icon = null;
            ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_LINK_FORCE;
        }

        /// <summary>
        /// Builds a new schema rather than copying this one, so the result is not the shared
        /// instance.
        /// </summary>
        public override object Clone()
        {
            LinkForceTableSchema returnCls
                = new LinkForceTableSchema();

            return returnCls;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = GTS2D_adp.TM._LS("IDS_TB_LINKFORCE_TABLE");
        }

        /// <summary>
        /// Keeps the first three inherited in-freeze columns and appends PostPartColumnSchema(2)
        /// for the node part shown in each row.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            var parentColumns = base.GetColumnsInFreeze();

            return new PostColumnSchema[]
                {
                    parentColumns[0],
                    parentColumns[1],
                    parentColumns[2],
                    new PostPartColumnSchema(2),
                };
        }

        /// <summary>
        /// These are the three force columns that LinkForceTableCtrl fills from value indexes 0, 2
        /// and 4.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            return new PostColumnSchema[]
                {
                    new PostStepColumnSchema(),
                    new PostColumnSchema("Time", GTS2D_adp.TM._LS("IDS_TIME"), typeof(double), ".00000"),

                    new PostDataColumnSchema("Nx", typeof(double), UPFOutputComp._FNX_ELEM_LINK_FORC),
                    new PostDataColumnSchema("Qz", typeof(double), UPFOutputComp._FQZ_ELEM_LINK_FORC),
                    new PostDataColumnSchema("My", typeof(double), UPFOutputComp._FMY_ELEM_LINK_FORC),
                };
        }
    }
}
