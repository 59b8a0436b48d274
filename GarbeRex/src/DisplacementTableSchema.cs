/*
 * Describes the node displacement result table through one lazily created shared instance. That
 * instance carries the table's name, command name, localized title and result group. It also
 * supplies the Step, Time and eight displacement columns that DisplacementTableCtrl fills.
 * Absolute and relative results each get DX, DZ, DXZ and RY columns, each tied to an output
 * component code.
 */
using gdbAdapter;

namespace GarbeRex
{
    /// <summary>
    /// Node Displacement Table
    /// </summary>
    public class DisplacementTableSchema : PostNodeTableSchema
    {
        public const string NAME = "DisplacementTable";
        private static DisplacementTableSchema _instance;

        /// <summary>
        /// Creates the instance on the first call and returns that same object afterward; the
        /// constructor is private, so callers obtain the schema only through this method.
        /// </summary>
        public static DisplacementTableSchema GetInstance()
        {
            if(_instance == null)
            {
                _instance = new DisplacementTableSchema();
            }

            return _instance;
        }

        private DisplacementTableSchema()
            : base()
        {
            DisplayName = GTS2D_adp.TM._LS("IDS_TB_DISP_TABLE");
            Name = NAME;
            // The command name is the upper-cased table name, "DISPLACEMENTTABLE".
            CommandName = Name.ToUpper();
            Icon = null;
            ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_DISPLACEMENT;
        }

        /// <summary>
        /// Returns a freshly constructed schema rather than a copy, so state set on this object
        /// after construction is not carried over, and the result is not the shared instance.
        /// </summary>
        public override object Clone()
        {
            DisplacementTableSchema returnCls
                = new DisplacementTableSchema();

            return returnCls;
        }

        public override void LangUpdate()
        {
            // The title is read again after the base update so that a language switch shows in
            // DisplayName.
            base.LangUpdate();
            DisplayName = GTS2D_adp.TM._LS("IDS_TB_DISP_TABLE");
        }

        /// <summary>
        /// Step and Time come first, and Time uses five decimals, so a value of 0.123456 shows as
        /// .12346. Each remaining column pairs a localized label with the output component it
        /// shows.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            return new PostColumnSchema[]
                {
                    new PostStepColumnSchema(),
                    new PostColumnSchema("Time", GTS2D_adp.TM._LS("IDS_TIME"), typeof(double), ".00000"),
                    new PostDataColumnSchema(GTS2D_adp.TM._LS("수평변위 DX(V)", "IDS_TB_DISP_DX"),
                        typeof(double), UPFOutputComp._ODX_NODE_DISP),
                    new PostDataColumnSchema(GTS2D_adp.TM._LS("연직변위 DZ(V)", "IDS_TB_DISP_DZ"),
                        typeof(double), UPFOutputComp._ODZ_NODE_DISP),
                    new PostDataColumnSchema(GTS2D_adp.TM._LS("전체변위 DXZ(V)", "IDS_TB_DISP_DXZ"),
                        typeof(double), UPFOutputComp._ODXZ_NODE_DISP),
                    new PostDataColumnSchema(GTS2D_adp.TM._LS("회전변위 RY(V)", "IDS_TB_DISP_RY"),
                        typeof(double), UPFOutputComp._ORY_NODE_DISP),
                    new PostDataColumnSchema(GTS2D_adp.TM._LS("절점 상대수평변위 DX(V)", "IDS_TB_DISP_REF_DX"),
                        typeof(double), UPFOutputComp._ODX_NODE_REL_DISP),
                    new PostDataColumnSchema(GTS2D_adp.TM._LS("절점 상대연직변위 DZ(V)", "IDS_TB_DISP_REF_DZ"),
                        typeof(double), UPFOutputComp._ODZ_NODE_REL_DISP),
                    new PostDataColumnSchema(GTS2D_adp.TM._LS("절점 상대전체변위 DXZ(V)", "IDS_TB_DISP_REF_DXZ"),
                        typeof(double), UPFOutputComp._ODXZ_NODE_REL_DISP),
                    new PostDataColumnSchema(GTS2D_adp.TM._LS("절점 상대회전변위 RY(V)", "IDS_TB_DISP_REF_RY"),
                        typeof(double), UPFOutputComp._ORY_NODE_REL_DISP),
                };
        }
    }
}
