/*
 * Builds an element result table of three values per element, labelled PW, PW-Ratio and Safety, as
 * a shared schema plus a controller. The schema keeps the first three base frozen columns and adds
 * a node column, then lists Step, Time and the three data columns. GetTableData reads the dialog's
 * step keys, node flags and entity keys. For each step it fetches one record per element. It adds
 * rows only when node flag 0 is selected, placing each row at the average of the element's node
 * coordinates and labelling it "Center".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using gdbAdapter;

using Syncfusion.Windows.Forms.Grid;

using GTS2D_adp;

using MAF.UI.Forms.Grid;

namespace GarbeRex
{
    public class LIQCAEtcLinearPlaneTableSchema : PostElemTableSchema
    {
        public const string NAME = "LIQCAEtcLinearPlaneTable";

        #region Singleton
        private static LIQCAEtcLinearPlaneTableSchema _instance = null;
        /// <summary>
        /// Creates the schema on the first call and returns that same object on every later call.
        /// </summary>
        public static LIQCAEtcLinearPlaneTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new LIQCAEtcLinearPlaneTableSchema();
            }
            return _instance;
        }
        #endregion

        #region Constructor
        /// <summary>
        /// ElemType is fixed to the 2D element type in this constructor, so this schema's element
        /// table is tied to 2D elements.
        /// </summary>
        private LIQCAEtcLinearPlaneTableSchema()
        {
            ElemType = T_ELEM_CS._D_ELEM_TYPE_2D;
            DisplayName = TM._LS("IDS_CMD_LIQCA_PETC_TB");
            Name = NAME;
            CommandName = Name.ToUpper();
            Icon = null;

            ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_LIQCA_ETC_LINEAR_PLANE;
        }

        public override object Clone()
        {
            LIQCAEtcLinearPlaneTableSchema schema = new LIQCAEtcLinearPlaneTableSchema();
            return schema;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = TM._LS("IDS_CMD_LIQCA_PETC_TB");
        }
        #endregion

        #region Protected Method
        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            // Indices 0 to 2 of the base frozen columns are kept, so the base is expected to
            // return at least three columns; index 2 is the last one kept. The node column added
            // fourth shows the "Center" label passed to AddRow.
            PostColumnSchema[] tColumnSchemas = base.GetColumnsInFreeze();
            PostColumnSchema[] ret = new PostColumnSchema[]
            {
                tColumnSchemas[0],
                tColumnSchemas[1],
                tColumnSchemas[2],
                new PostNodeColumnSchema(true, false),
            };
            return ret;
        }

        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            // The order Step, Time, PW, PW-Ratio, Safety matches the argument order of AddRow in
            // GetTableData after the type label.
            PostColumnSchema[] colSchemas = new PostColumnSchema[]
            {
                new PostStepColumnSchema(),
                new PostColumnSchema("Time", TM._LS("IDS_TIME"), typeof(double), ".00000"),

                new PostDataColumnSchema("PW", typeof(double), UPFOutputComp.UCP_LIQCA_MAX_PORE_PRESSURE),
                new PostDataColumnSchema("PW-Ratio", typeof(double), UPFOutputComp.UCP_LIQCA_PW_RATIO),
                new PostDataColumnSchema("Safety", typeof(double), UPFOutputComp.UCP_LIQCA_STRESS_RATIO)
            };
            return colSchemas;
        }
        #endregion
    }
    public class LIQCAEtcLinearPlaneTableCtrl : PostElemTableCtrl
    {
        public LIQCAEtcLinearPlaneTableCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table)
            : base(schema, table)
        { }

        #region Base override method
        protected override void GetTableData()
        {
            uint nPOKey = this.ActiveDialog.SelectedPOKey;
            uint[] plKeys = this.ActiveDialog.SelectedPLKeys;
            uint[] nFlags = this.ActiveDialog.SelectedNodeFlags;
            List<uint> lIDKeys = this.ActiveDialog.SelectedIDKeys;
            // Only node flag 0 is checked here. If the dialog does not select flag 0, bCenter is
            // false and the loop below adds no rows.
            bool bCenter = nFlags.Contains<uint>(0);
            DBAdapter dba = DBAdapter.GetDocPoint();

            List<uint> nkList = new List<uint>();
            List<T_LIQCA_ETC_PLANE_CS> dataList = new List<T_LIQCA_ETC_PLANE_CS>();
            T_PLSIF_CS tPLSIFCS = new T_PLSIF_CS();
            T_ELEM_CS tElem = new T_ELEM_CS();
            foreach (uint plk in plKeys)
            {
                dba.postAdapter.GetPLsif(plk, tPLSIFCS);
                // Rounds the set value to 8 decimal places for the Time column, e.g. 2.000000004
                // becomes 2.
                tPLSIFCS.dSetValue = Math.Round(tPLSIFCS.dSetValue, 8);

                // The first count entries of nkList are element keys, each paired with dataList at
                // the same index.
                int count = dba.postAdapter.GetLiqcaEtcPlanByEntityK(plk,  lIDKeys, nkList, dataList);
                if (count != 0)
                {
                    // tNode is reused: each GetNode call overwrites it, and after the sum its x
                    // and z are replaced by the averages.
                    T_NODE_CS tNode = new T_NODE_CS();
                    for (int i = 0; i < count; i++)
                    {
                        T_LIQCA_ETC_PLANE_CS liqcaEtcPlane = dataList[i];
                        dba.meshAdapter.GetElem(nkList[i], tElem);
                        if (bCenter == true)
                        {
                            String gsType = string.Empty;
                            gsType = "Center";
                            // Sums node coordinates to get the element centre. For example, a
                            // triangle with nodes at x = 0, 3 and 6 and z = 0, 0 and 3 gives a
                            // centre of (3, 1).
                            double sumX = 0d, sumZ = 0d;
                            foreach (uint nd in tElem.aNodeK)
                            {
                                dba.meshAdapter.GetNode(nd, tNode);
                                sumX += tNode.x;
                                sumZ += tNode.z;
                            }
                            // An element with no node keys divides 0.0 by 0 and gives NaN for both
                            // coordinates rather than an exception, because the sums are doubles.
                            tNode.x = sumX / tElem.aNodeK.Count;
                            tNode.z = sumZ / tElem.aNodeK.Count;

                            // Arguments are element key, centre x and z, the "Center" label, step
                            // key and rounded set value, followed by record values 0, 1 and 2 for
                            // PW, PW-Ratio and Safety.
                            AddRow(
                                nkList[i], tNode.x, tNode.z,
                                gsType, plk, tPLSIFCS.dSetValue,
                                liqcaEtcPlane.aValue[0], liqcaEtcPlane.aValue[1], liqcaEtcPlane.aValue[2]
                                );
                        }
                    }
                }
            }
        }
        #endregion
    }
}
