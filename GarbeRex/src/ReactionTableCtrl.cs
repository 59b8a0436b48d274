/*
 * Produces a node reaction table in two sections: per-node rows, then per-step sums.
 * ReactionTableSchema is a single shared schema declaring two sections and the step, time, FX, FZ,
 * FXZ and MY columns. ReactionTableCtrl first adds one section-0 row per returned node for each
 * selected result-set key. When more than one section applies, it groups those rows by step text
 * and adds one section-1 row of sums per step. GetSeparatedCount drops to one section for a
 * response spectrum analysis, which suppresses both the sum rows and the label that
 * SetSeparatedRowText puts on the second separator row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    public class ReactionTableSchema : PostNodeTableSchema
    {
        public const string NAME = "ReactionTable";
        private static ReactionTableSchema _instance;
        /// <summary>
        /// The instance is created lazily on the first call and reused afterwards, and the check is
        /// not synchronized.
        /// </summary>
        public static ReactionTableSchema GetInstance()
        {
            if (_instance == null)
                _instance = new ReactionTableSchema();
            return _instance;
        }

        private ReactionTableSchema()
        {
            DisplayName = TM._LS("IDS_TB_REACTION_TABLE");
            Name = NAME;
            CommandName = Name.ToUpper();
            Icon = null;
            // Two sections are declared, and the control places node rows in section 0 and step
            // sums in section 1, unless GetSeparatedCount overrides this to one.
            SeparatedCount = 2;
            ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_REACTION;
        }

        public override object Clone()
        {
            ReactionTableSchema schema = new ReactionTableSchema();
            return schema;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = TM._LS("IDS_TB_REACTION_TABLE");
        }

        #region Override
        /// <summary>
        /// GetTableData reads the FX, FZ, FXZ and MY columns by these names when summing, so
        /// renaming them breaks the sum section, and only MY is allowed to be absent.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            return new PostColumnSchema[]{
                new PostStepColumnSchema(),
                new PostColumnSchema("Time", TM._LS("IDS_TIME"), typeof(double), ".00000"),
                new PostDataColumnSchema("FX", typeof(double), UPFOutputComp.UPF_COMP_SPNT_REAC_FX),
                new PostDataColumnSchema("FZ", typeof(double), UPFOutputComp.UPF_COMP_SPNT_REAC_FZ),
                new PostDataColumnSchema("FXZ", typeof(double), UPFOutputComp.UPF_COMP_SPNT_REAC_FXZ),
                new PostDataColumnSchema("MY", typeof(double), UPFOutputComp.UPF_COMP_SPNT_REAC_MY)
            };
        }
        #endregion Override
    }
    public class ReactionTableCtrl : PostNodeTableCtrl
    {
        /// <summary>
        /// This accumulates running totals of the four reaction components for one step and counts
        /// how many rows were added.
        /// </summary>
        private class SummationInfo
        {
            private int count;
            private double sumFX;
            private double sumFZ;
            private double sumFXZ;
            private double sumMY;

            public void Add(double fx, double fz, double fxz, double my)
            {
                count++;
                sumFX += fx;
                sumFZ += fz;
                sumFXZ += fxz;
                sumMY += my;
            }

            public double GetSumFX() { return sumFX; }
            public double GetSumFZ() { return sumFZ; }
            public double GetSumFXZ() { return sumFXZ; }
            public double GetSumMY() { return sumMY; }
            /// <summary>
            /// The average is the sum divided by the number of Add calls; for example, FX values of
            /// 1, 2 and 3 give a sum of 6 and an average of 2, and with no Add calls, 0/0 in double
            /// yields NaN.
            /// </summary>
            public double GetAvarageFX() { return sumFX / count; }
            public double GetAvarageFZ() { return sumFZ / count; }
            public double GetAvarageFXZ() { return sumFXZ / count; }
            public double GetAvarageMY() { return sumMY / count; }
        }

        public ReactionTableCtrl(PostTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPostComponent table)
            : base(schema, table) { }

        protected override void GetTableData()
        {
            uint poKey = ActiveDialog.SelectedPOKey;
            uint[] aSelectedPLKeys = ActiveDialog.SelectedPLKeys;
            List<uint> aSelectedNodeID = ActiveDialog.SelectedIDKeys;

            DBAdapter adapter = DBAdapter.GetDocPoint();
            List<uint> aNodeK = new List<uint>();
            List<T_REAC_CS> aResult = new List<T_REAC_CS>();

            T_PLSIF_CS info = new T_PLSIF_CS();
            T_NODE_CS nodeCS = new T_NODE_CS();
            T_REAC_CS result;

            // The section count is read once, before any rows are added, and decides whether the
            // sum section is built.
            int separatedCount = GetSeparatedCount();
            foreach (uint plKey in aSelectedPLKeys)
            {
                adapter.postAdapter.GetPLsif(plKey, info);
                info.dSetValue = Math.Round(info.dSetValue, 8);

                // This fills aNodeK and aResult in parallel and returns how many entries were
                // filled; entry i of aNodeK is the node for entry i of aResult.
                int cnt = adapter.postAdapter.GetReacByEntityK(plKey, aSelectedNodeID, aNodeK, aResult);
                if (cnt != 0)
                {
                    for (int i = 0; i < cnt; i++)
                    {
                        result = aResult[i];

                        adapter.meshAdapter.GetNode(aNodeK[i], nodeCS);
                        // The first argument is the section; the values are FX, FZ, FXZ and MY
                        // taken from indices 0, 2, 3 and 5 of aValue, so indices 1 and 4 are not
                        // shown.
                        AddRow(0, aNodeK[i], nodeCS.x, nodeCS.z, plKey, info.dSetValue,
                                                                result.aValue[0], result.aValue[2],
                                                                result.aValue[3], result.aValue[5]);
                    }
                }
            }

#region Add Section for Summation of Reaction
            if (separatedCount > 1)
            {
                Dictionary<string, SummationInfo> summationTable = new Dictionary<string, SummationInfo>();

                // If the schema has no MY column, my stays 0, so the MY sum is 0 while the other
                // sums are still computed.
                bool isMYColumn = _schema.ContainsColumn("MY");
                // This walks every section-0 row added above, across all selected keys.
                foreach (DataRow dr in _aDt[0].Rows)
                {
                    // Rows are grouped by the Step cell's text; for example, two nodes at the same
                    // step with FX 10 and -4 produce a sum row with FX 6.
                    string stepName = dr[_schema["Step"].ID].ToString();
                    double fx = (double)dr[_schema["FX"].ID];
                    double fz = (double)dr[_schema["FZ"].ID];
                    double fxz = (double)dr[_schema["FXZ"].ID];
                    double my = 0.0;
                    if (isMYColumn)
                        my = (double)dr[_schema["MY"].ID];

                    // The first row of a step creates its accumulator, and later rows of that step
                    // add to it.
                    if (!summationTable.ContainsKey(stepName))
                        summationTable.Add(stepName, new SummationInfo());

                    summationTable[stepName].Add(fx, fz, fxz, my);
                }

                foreach (string stepName in summationTable.Keys)
                {
                    SummationInfo info1 = summationTable[stepName];
                    // Section 1 rows leave the node key, x, z and time cells empty and put the
                    // step name where node rows put the result-set key.
                    AddRow(1,
                      System.DBNull.Value,
                      System.DBNull.Value,
                      System.DBNull.Value,
                      stepName,
                      System.DBNull.Value,
                      info1.GetSumFX(),
                      info1.GetSumFZ(),
                      info1.GetSumFXZ(),
                      info1.GetSumMY()
                    );
                }
            }
#endregion //  Add Section for Summation of Reaction
        }

        /// <summary>
        /// The database is queried on each call; if it is not connected or either lookup fails, the
        /// schema's count (two) is used.
        /// </summary>
        protected override int GetSeparatedCount()
        {
            uint poKey = ActiveDialog.SelectedPOKey;

            DBAdapter adapter = DBAdapter.GetDocPoint();
            bool isSD = false;
            if (adapter.isConnectDB())
            {
                T_ACAS_CS info = new T_ACAS_CS();

                T_POSIF_CS poSif = new T_POSIF_CS();
                // A response spectrum analysis type makes isSD true, and the count is then 1.
                if (adapter.postAdapter.GetPOsif(poKey, poSif) && adapter.stagAdapter.GetAcas(poSif.nAcasK, info))
                    isSD = info.nAnalysisType == (int)D_ANAL_TYPE.RESPONSE_SPECTRUM ? true : false;
            }

            return isSD ? 1 : _schema.SeparatedCount;
        }

        /// <summary>
        /// After the base sets its separator text, a second separator row, when present, gets the
        /// right-aligned sum label.
        /// </summary>
        protected override void SetSeparatedRowText(int[] aSeparateRowIndex, int colStartIndex)
        {
            base.SetSeparatedRowText(aSeparateRowIndex, colStartIndex);

            // This queries the analysis type again, so the label appears only when GetTableData
            // also built the sum section; it needs aSeparateRowIndex to have at least two entries.
            if (GetSeparatedCount() > 1)
            {
                Syncfusion.Windows.Forms.Grid.GridStyleInfo styleinfo = _gridManager.GetCellStyleInfo(aSeparateRowIndex[1], colStartIndex);
                SetStyleSeparateRow(styleinfo);
                styleinfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
                styleinfo.Text = TM._LS("IDS_TB_REACTION_SUM");
            }
        }
    }
}
