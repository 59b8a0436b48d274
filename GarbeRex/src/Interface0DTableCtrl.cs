/*
 * Builds the interface result table for zero-dimensional interface entities, as a shared column
 * schema plus a controller that fills rows. The columns are Step followed by two traction values,
 * two displacement values and two pressure values. There is no Time column, and the set value is
 * not passed per row. GetTableData loops over the steps chosen in the dialog, fetches interface
 * records for the selected entities, looks up each node's x and z, and adds one row per node.
 */
using System;
using System.Collections.Generic;

using MAF.UI.Forms.Grid;

using gdbAdapter;
using GTS2D_adp;

namespace GarbeRex
{
    public class Interface0DTableSchema : PostNodeTableSchema
    {
        public const string NAME = "Interface0DTable";

        #region Singleton
        private static Interface0DTableSchema _instance = null;
        /// <summary>
        /// Creates the schema on the first call and returns that same object on every later call.
        /// </summary>
        public static Interface0DTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new Interface0DTableSchema();
            }
            return _instance;
        }
        #endregion

        #region Constructor
        private Interface0DTableSchema()
        {
            DisplayName = TM._LS("IDS_TB_INTERFACE0DTABLE");
            Name = NAME;
            CommandName = Name.ToUpper();
            Icon = null;

            ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_INTERFACE;
        }

        public override object Clone()
        {
            // Returns a new object built by the constructor; nothing is copied from this instance.
            Interface0DTableSchema schema = new Interface0DTableSchema();
            return schema;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = TM._LS("IDS_TB_INTERFACE0DTABLE");
        }
        #endregion

        #region Protected Method
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            // The six data columns after Step match, in order, the six record values that
            // GetTableData passes to AddRow.
            PostColumnSchema[] colSchemas = new PostColumnSchema[]
            {
                new PostStepColumnSchema(),

                new PostDataColumnSchema("Tx", typeof(double), UPFOutputComp.UCP_INTERFACE_ZERO_D_TX),
                new PostDataColumnSchema("Tz", typeof(double), UPFOutputComp.UCP_INTERFACE_ZERO_D_TZ),

                new PostDataColumnSchema("dDx", typeof(double), UPFOutputComp.UCP_INTERFACE_ZERO_D_DIS_X),
                new PostDataColumnSchema("dDz", typeof(double), UPFOutputComp.UCP_INTERFACE_ZERO_D_DIS_Z),
                new PostDataColumnSchema("dPDx", typeof(double), UPFOutputComp.UCP_INTERFACE_ZERO_D_PRESS_X),
                new PostDataColumnSchema("dPDz", typeof(double), UPFOutputComp.UCP_INTERFACE_ZERO_D_PRESS_Z),

            };
            return colSchemas;
        }
        #endregion
    }

    public class Interface0DTableCtrl : PostNodeTableCtrl
    {
        public Interface0DTableCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table)
            : base(schema, table)
        { }

        #region Base override method
        protected override void GetTableData()
        {
            // The node-key list, data list, step record and node object are made once and reused
            // for every step in the loop.
            uint nPOKey = _activeDialog.SelectedPOKey;
            uint[] aPLKeys = _activeDialog.SelectedPLKeys;
            List<uint> lIDKeys = _activeDialog.SelectedIDKeys;
            DBAdapter dba = DBAdapter.GetDocPoint();

            List<uint> nkList = new List<uint>();
            List<T_INTF0D_CS> dataList = new List<T_INTF0D_CS>();
            gdbAdapter.T_PLSIF_CS tPLSIFCS = new gdbAdapter.T_PLSIF_CS();
            gdbAdapter.T_NODE_CS tNode = new T_NODE_CS();
            foreach (uint plk in aPLKeys)
            {
                dba.postAdapter.GetPLsif(plk, tPLSIFCS);
                
                // Rows are read only for indices 0 to count-1, pairing nkList[i] with dataList[i];
                // a count of zero skips the step.
                int count = dba.postAdapter.GetIntf0dByEntityK(plk, lIDKeys, nkList, dataList);
                if (count != 0)
                {
                    for (int i = 0; i < count; i++)
                    {
                        T_INTF0D_CS nNinterface0DElem = dataList[i];
                        dba.meshAdapter.GetNode(nkList[i], tNode);

                        // Arguments are node key, x, z and step key, then record indices 0, 2, 3,
                        // 5, 6 and 8 for Tx, Tz, dDx, dDz, dPDx and dPDz. The skipped indices do
                        // not appear in the table.
                        AddRow(
                            nkList[i], tNode.x, tNode.z,
                            plk,
                            nNinterface0DElem.aValue[0], nNinterface0DElem.aValue[2], nNinterface0DElem.aValue[3],
                            nNinterface0DElem.aValue[5], nNinterface0DElem.aValue[6], nNinterface0DElem.aValue[8]
                            );
                    }
                }
            }
        }
        #endregion
    }
}
