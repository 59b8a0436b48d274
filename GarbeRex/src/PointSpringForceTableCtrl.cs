/*
 * Builds a post-processing table of point spring forces at nodes. The schema is a lazily created
 * singleton that sets the result group and the columns after the inherited frozen ones: step, time
 * and three force values. GetTableData walks each selected load step, fetches spring force records
 * for the selected node keys and adds one row per returned node, together with its coordinates.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Grid;

using SWX_IDS = GTS2D_adp.TM;
using GTS2D_adp;

namespace GarbeRex
{
    /// <summary>
    /// PointSpringForceTable의 Schema 클래스
    /// </summary>
    public class PointSpringForceTableSchema : PostNodeTableSchema
    {
        public const string NAME = "PointSpringForceTable";

        /// <summary>
        /// Created on the first GetInstance call and returned by every later one.
        /// </summary>
        private static PointSpringForceTableSchema _instance;

        /// <summary>
        /// PointSpringForce Table Schema 정보를 갖고 있는 인스턴스를 가져오는 함수.
        /// </summary>
        /// <returns></returns>
        public static PointSpringForceTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new PointSpringForceTableSchema();
            }
            return _instance;
        }

        private PointSpringForceTableSchema()
        {
            this.DisplayName = SWX_IDS._LS("IDS_TB_POINTSPRINGFORCE_TABLE");
            this.Name = NAME;

            this.CommandName = this.Name.ToUpper();

            this.Icon = null;

            ResultGroup = gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_SPRING_POINT_FORCE;
        }

        public override object Clone()
        {
            // A fresh instance from the private constructor that carries only the constructor's
            // settings.
            PointSpringForceTableSchema cloneSchema = new PointSpringForceTableSchema();
            return cloneSchema;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();

            this.DisplayName = SWX_IDS._LS("IDS_TB_POINTSPRINGFORCE_TABLE");
        }

        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            // Nx, Qz and My are filled from aValue[0], aValue[2] and aValue[4] of each record, in
            // that order.
            PostColumnSchema[] cols = new PostColumnSchema[]
			{
				new PostStepColumnSchema(),
                new PostColumnSchema("Time", SWX_IDS._LS("IDS_TIME"), typeof(Double), ".00000"),
				new PostDataColumnSchema("Nx", typeof(Double), gdbAdapter.UPFOutputComp.FORCE_POINT_SPRING_FORCE_X),
				new PostDataColumnSchema("Qz", typeof(Double), gdbAdapter.UPFOutputComp.FORCE_POINT_SPRING_FORCE_Z),
				new PostDataColumnSchema("My", typeof(Double), gdbAdapter.UPFOutputComp.FORCE_POINT_SPRING_MOMENT_Y)
			};
            return cols;
        }
    }

    /// <summary>
    /// PointSpringForceTable을 관리하기 위한 TableCtrl 클래스
    /// </summary>
    public class PointSpringForceTableCtrl : PostNodeTableCtrl
    {
        public PointSpringForceTableCtrl(PostTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
        }

        /// <summary>
        /// Each row holds node key, node x, node z, load step key, rounded step value and three
        /// force values, matching the frozen columns followed by step, time and data columns.
        /// </summary>
        protected override void GetTableData()
        {
            //추출한 결과 첨가.
            UInt32 poKey = this._activeDialog.SelectedPOKey;				// Selected PostOption Key
            uint[] plKeys = this._activeDialog.SelectedPLKeys;			// Selected PostLoadCase Keys
            List<uint> niKeyList = this._activeDialog.SelectedIDKeys;	// Selected PostIndex Keys

            DBAdapter doc = DBAdapter.GetDocPoint();

            List<UInt32> nodeKeyListTemp = new List<UInt32>();
            List<gdbAdapter.T_PSPR_FORC_CS> dataCSList = new List<gdbAdapter.T_PSPR_FORC_CS>();

            gdbAdapter.T_PLSIF_CS plsifCS = new gdbAdapter.T_PLSIF_CS();

            gdbAdapter.T_NODE_CS nodeCS = new gdbAdapter.T_NODE_CS();

            foreach (UInt32 plKey in plKeys) // 하중단계
            {
                //적용할 하중단계 설정한 값 가져오기
                doc.postAdapter.GetPLsif(plKey, plsifCS);

                // Rounded to 8 decimals, e.g. 2.000000000004 becomes 2; the Time column shows
                // five.
                plsifCS.dSetValue = Math.Round(plsifCS.dSetValue, 8);
                
                // Fills the two lists in parallel; only the first nodeCount entries are read, and
                // a count of 0 skips the step.
                Int32 nodeCount = doc.postAdapter.GetPsprForcByEntityK(plKey, niKeyList, nodeKeyListTemp, dataCSList);
                if (nodeCount != 0)
                {
                    for (int nodeIdx = 0; nodeIdx < nodeCount; ++nodeIdx)
                    {
                        gdbAdapter.T_PSPR_FORC_CS dataCS = dataCSList[nodeIdx];

                        doc.meshAdapter.GetNode(nodeKeyListTemp[nodeIdx], nodeCS);

                        // Only entries 0, 2 and 4 of aValue are placed in columns.
                        this.AddRow(nodeKeyListTemp[nodeIdx], nodeCS.x, nodeCS.z, plKey, plsifCS.dSetValue,
                            dataCS.aValue[0],
                            dataCS.aValue[2],
                            dataCS.aValue[4]);
                    }
                }
            }
        }
    }
}
