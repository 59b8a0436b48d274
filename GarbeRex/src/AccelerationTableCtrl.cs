/*
 * Builds the acceleration result table from two types: a schema that lists its columns and a
 * controller that fills its rows. The schema is created once on first request and shared after
 * that. Its column list is Step, Time and twelve acceleration components. GetTableData goes
 * through each step chosen in the active dialog. For each step it reads the step's set value,
 * fetches acceleration records for the selected entities, looks up each node's coordinates and
 * adds one row per node, with twelve values in the same order as the twelve data columns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using gdbAdapter;


using GTS2D_adp;
using Syncfusion.Windows.Forms.Grid;
using MAF.UI.Forms.Grid;

namespace GarbeRex
{
    public class AccelerationTableSchema : PostNodeTableSchema
    {
        public const string NAME = "AccelerationTable";

        #region Singleton
        private static AccelerationTableSchema _instance = null;
        /// <summary>
        /// Creates the schema on the first call and returns that same object on every later call,
        /// so all callers share one column definition.
        /// </summary>
        public static AccelerationTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new AccelerationTableSchema();
            }
            return _instance;
        }
        #endregion

        #region Constructor
        private AccelerationTableSchema()
        {
            DisplayName = TM._LS("IDS_TB_ACCEL_TABLE");
            Name = NAME;
            CommandName = Name.ToUpper();
            Icon = null;

            ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_ACCEL;
        }

        public override object Clone()
        {
            // Builds a new object through the private constructor, so the copy starts from the
            // constructor's settings rather than from this object's current state.
            AccelerationTableSchema schema = new AccelerationTableSchema();
            return schema;
        }

        public override void LangUpdate()
        {
            // The base update runs first; DisplayName is then set from the same key the
            // constructor uses, so both paths give the same name.
            base.LangUpdate();
            DisplayName = TM._LS("IDS_TB_ACCEL_TABLE");
        }
        #endregion

        #region Protected Method
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            // These columns follow the frozen ones, in this order: Step, Time shown to five
            // decimals, four relative components, four absolute components, then four more
            // relative components. The values passed to AddRow in GetTableData must follow this
            // exact order.
            PostColumnSchema[] colSchemas = new PostColumnSchema[]
            {
                new PostStepColumnSchema(),
                new PostColumnSchema("Time", TM._LS("IDS_TIME"), typeof(double), ".00000"),

                new PostDataColumnSchema(TM._LS("IDS_TB_ACCEL_RELATIVE_ATX"), typeof(double), UPFOutputComp.UCP_2D_ACCELERATION_RELATIVE_AT_X),
                new PostDataColumnSchema(TM._LS("IDS_TB_ACCEL_RELATIVE_ATZ"), typeof(double), UPFOutputComp.UCP_2D_ACCELERATION_RELATIVE_AT_Z),
                new PostDataColumnSchema(TM._LS("IDS_TB_ACCEL_RELATIVE_ATXZ"), typeof(double), UPFOutputComp.UCP_2D_ACCELERATION_RELATIVE_AT_XZ),
                new PostDataColumnSchema(TM._LS("IDS_TB_ACCEL_RELATIVE_ARY"), typeof(double), UPFOutputComp.UCP_2D_ACCELERATION_RELATIVE_A_RY),                

                new PostDataColumnSchema(TM._LS("IDS_TB_ACCEL_ABSOLUTE_ATX"), typeof(double), UPFOutputComp.UCP_2D_ACCELERATION_ABSOLUTE_AT_X),
                new PostDataColumnSchema(TM._LS("IDS_TB_ACCEL_ABSOLUTE_ATZ"), typeof(double), UPFOutputComp.UCP_2D_ACCELERATION_ABSOLUTE_AT_Z),
                new PostDataColumnSchema(TM._LS("IDS_TB_ACCEL_ABSOLUTE_ATXZ"), typeof(double), UPFOutputComp.UCP_2D_ACCELERATION_ABSOLUTE_AT_XZ),
                new PostDataColumnSchema(TM._LS("IDS_TB_ACCEL_ABSOLUTE_ARY"), typeof(double), UPFOutputComp.UCP_2D_ACCELERATION_ABSOLUTE_A_RY),

                new PostDataColumnSchema(TM._LS("절점 상대가속도 AtX(V)", "IDS_TB_ACCL_REF_DX"), typeof(double), UPFOutputComp.UCP_2D_ACCELERATION_RELATIVE_AT_X_SIGN),
                new PostDataColumnSchema(TM._LS("절점 상대가속도 AtZ(V)", "IDS_TB_ACCL_REF_DZ"), typeof(double), UPFOutputComp.UCP_2D_ACCELERATION_RELATIVE_AT_Z_SIGN),
                new PostDataColumnSchema(TM._LS("절점 상대가속도 AtXZ(V)", "IDS_TB_ACCL_REF_DXZ"), typeof(double), UPFOutputComp.UCP_2D_ACCELERATION_RELATIVE_AT_XZ_SIGN),
                new PostDataColumnSchema(TM._LS("절점 상대가속도 ArY(V)", "IDS_TB_ACCL_REF_RY"), typeof(double), UPFOutputComp.UCP_2D_ACCELERATION_RELATIVE_A_RY_SIGN),
            };
            return colSchemas;
        }
        #endregion
    }

    public class AccelerationTableCtrl : PostNodeTableCtrl
    {
        public AccelerationTableCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table)
            : base(schema, table)
        { }

        #region Base override method
        protected override void GetTableData()
        {
            // The same step record, node-key list, data list and node object are passed to every
            // adapter call in the loops below and are read back after each call.
            uint nPOKey = _activeDialog.SelectedPOKey;
            uint[] aPLKeys = _activeDialog.SelectedPLKeys;
            List<uint> lIDKeys = _activeDialog.SelectedIDKeys;
            DBAdapter dba = DBAdapter.GetDocPoint();

            List<uint> nkList = new List<uint>();
            List<T_ACCL_CS> dataList = new List<T_ACCL_CS>();
            gdbAdapter.T_PLSIF_CS tPLSIFCS = new gdbAdapter.T_PLSIF_CS();
            gdbAdapter.T_NODE_CS tNode = new T_NODE_CS();
            foreach (uint plk in aPLKeys)
            {
                dba.postAdapter.GetPLsif(plk, tPLSIFCS);
                // Rounds the step's set value to 8 decimal places before it is shown; for example,
                // 0.123456789 becomes 0.12345679.
                tPLSIFCS.dSetValue = Math.Round(tPLSIFCS.dSetValue, 8);

                // count is the number of records for this step. Entries 0 to count-1 of nkList and
                // dataList are read as pairs, each node key with its acceleration record. A count
                // of zero adds no rows for the step.
                int count = dba.postAdapter.GetAcclByEntityK(plk, lIDKeys, nkList, dataList);
                if (count != 0)
                {
                    for (int i = 0; i < count; i++)
                    {
                        T_ACCL_CS accl = dataList[i];
                        dba.meshAdapter.GetNode(nkList[i], tNode);

                        // The leading arguments are node key, x, z, step key and rounded set
                        // value. Record indices 0, 2, 3, 5, 7, 9, 10, 12, 14, 16, 17 and 19
                        // follow, twelve values for the twelve data columns; the other indices are
                        // not shown.
                        AddRow(
                            nkList[i], tNode.x, tNode.z,
                            plk, tPLSIFCS.dSetValue,
                            accl.aValue[0], accl.aValue[2], accl.aValue[3], accl.aValue[5], accl.aValue[7],
                            accl.aValue[9], accl.aValue[10], accl.aValue[12], accl.aValue[14], accl.aValue[16],
                            accl.aValue[17], accl.aValue[19]
                            );
                    }
                }
            }
        }
        #endregion
    }
}
