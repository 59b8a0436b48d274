/*
 * Builds a post-processing result table of pile–soil spring stresses for FLIP pile elements. The
 * schema class is a lazily created singleton that fixes the element type, the result group and the
 * columns. Those columns are three inherited frozen columns plus a part column, then step, time
 * and six stress values. The control's GetTableData walks each selected load step, fetches the
 * stress records of the selected elements, and adds one row for each element node whose part is
 * selected. After the rows are added it removes two of the six data columns, chosen by the FLIP
 * solver version, so four data columns remain.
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
    /// FLIPStressPileSoilSpringTable의 Schema 클래스
    /// </summary>
    public class FLIPStressPileSoilSpringTableSchema : PostElemTableSchema
    {
        /// <summary>
        /// Also the source of CommandName, which upper-cases it to "FLIPSTRESSPILESOILSPRINGTABLE".
        /// </summary>
        public const string NAME = "FLIPStressPileSoilSpringTable";

        /// <summary>
        /// Shared instance; it stays null until the first GetInstance call creates it.
        /// </summary>
        private static FLIPStressPileSoilSpringTableSchema _instance;

        /// <summary>
        /// FLIPStressPileSoilSpringTable Schema 정보를 갖고 있는 인스턴스를 가져오는 함수.
        /// </summary>
        /// <returns></returns>
        public static FLIPStressPileSoilSpringTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new FLIPStressPileSoilSpringTableSchema();
            }
            return _instance;
        }

        private FLIPStressPileSoilSpringTableSchema()
        {
            // Restricts the table to FLIP pile 1D elements; ResultGroup below selects the matching
            // result set.
            this.ElemType = gdbAdapter.T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_GPILE;

            this.DisplayName = SWX_IDS._LS("IDS_TB_STRS_PILE_TABLE");
            this.Name = NAME;
            this.CommandName = this.Name.ToUpper();
            this.Icon = null;

            ResultGroup = gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_FLIP_STRESS_PILESOIL_SPRING;
        }

        /// <summary>
        /// Returns a new instance built by the private constructor, so it carries only the
        /// constructor's settings and not later changes made to the shared instance.
        /// </summary>
        public override object Clone()
        {
            FLIPStressPileSoilSpringTableSchema cloneSchema = new FLIPStressPileSoilSpringTableSchema();
            return cloneSchema;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();

            // Fetched again after the base update so the title follows the current language.
            this.DisplayName = SWX_IDS._LS("IDS_TB_STRS_PILE_TABLE");
        }

        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            // Only the first three inherited frozen columns are kept; GetTableData supplies
            // element key, node x and node z as the first three row values, matching these
            // positions.
            PostColumnSchema[] colsBase = base.GetColumnsInFreeze();
            PostColumnSchema[] cols = new PostColumnSchema[]
			{
				colsBase[0], colsBase[1], colsBase[2],
				new PostPartColumnSchema(2)
			};
            return cols;
        }

        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            // The six data columns take, in order, aValue[node, 0] through aValue[node, 5] of each
            // record; GetTableData later removes two of them depending on the solver version.
            PostColumnSchema[] cols = new PostColumnSchema[]
			{
				new PostStepColumnSchema(),
                new PostColumnSchema("Time", SWX_IDS._LS("IDS_TIME"), typeof(Double), ".00000"),
				new PostDataColumnSchema("SP-F", typeof(Double), gdbAdapter.UPFOutputComp.STRESS_FE_FLIP_GPILE_AXIAL_FORCE),
				new PostDataColumnSchema("SO-F", typeof(Double), gdbAdapter.UPFOutputComp.STRESS_FE_FLIP_GPILE_SOIL_FORCE),
				new PostDataColumnSchema("Force-z", typeof(Double), gdbAdapter.UPFOutputComp.STRESS_FE_FLIP_GPILE_FORCE_Z),
                new PostDataColumnSchema("React Ratio-z", typeof(Double), gdbAdapter.UPFOutputComp.STRESS_FE_FLIP_GPILE_REACT_RATIO_Z),
                new PostDataColumnSchema("Shr Strs", typeof(Double), gdbAdapter.UPFOutputComp.STRESS_FE_FLIP_GPILE_SHEAR_STRESS_Z),
                new PostDataColumnSchema("Friction", typeof(Double), gdbAdapter.UPFOutputComp.STRESS_FE_FLIP_GPILE_FRICTION_Z)
			};
            return cols;
        }
    }

    /// <summary>
    /// FLIPStressPileSoilSpringTable을 관리하기 위한 TableCtrl 클래스
    /// </summary>
    public class FLIPStressPileSoilSpringTableCtrl : PostElemTableCtrl
	{
        public FLIPStressPileSoilSpringTableCtrl(PostTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
        }

        /// <summary>
        /// Each row holds element key, node x, node z, part ID, load step key, rounded step value
        /// and the six stress values of one node, matching the frozen columns followed by step,
        /// time and data columns.
        /// </summary>
        protected override void GetTableData()
        {
            //추출한 결과 첨가.
            UInt32 poKey = this.ActiveDialog.SelectedPOKey;				// Selected PostOption Key
            uint[] plKeys = this.ActiveDialog.SelectedPLKeys;			// Selected PostLoadCase Keys
            uint[] partKeys = this.ActiveDialog.SelectedPartNumbers;     // Selected PostPartCount Keys
            List<uint> elKeyList = this.ActiveDialog.SelectedIDKeys;	// Selected PostIndex Keys

            PostPartColumnSchema partSchema = _schema[PostPartColumnSchema.NameSC] as PostPartColumnSchema;
            // Both arrays are indexed by node position within an element: selectable[i] tells
            // whether position i is wanted and partIDs[i] gives its part ID.
            bool[] selectable = partSchema.GetSelectedPartArray(partKeys);
            UInt32[] partIDs = partSchema.GetPartIDArray();

            DBAdapter doc = DBAdapter.GetDocPoint();

            List<UInt32> entityKeyListTemp = new List<UInt32>();
            List<gdbAdapter.T_FLIP_STRS_PILE_CS> dataCSList = new List<gdbAdapter.T_FLIP_STRS_PILE_CS>();

            gdbAdapter.T_PLSIF_CS plsifCS = new gdbAdapter.T_PLSIF_CS();

            gdbAdapter.T_ELEM_CS elemCS = new gdbAdapter.T_ELEM_CS();
            gdbAdapter.T_NODE_CS nodeCS = new gdbAdapter.T_NODE_CS();

            UInt32 flipVersion = doc.postAdapter.GetFlipSolverVersion();

            foreach (UInt32 plKey in plKeys) // 하중단계
            {
                //적용할 하중단계 설정한 값 가져오기
                doc.postAdapter.GetPLsif(plKey, plsifCS);

                // Rounded to 8 decimals, e.g. 0.123456789012 becomes 0.12345679; the Time column
                // then shows it with five.
                plsifCS.dSetValue = Math.Round(plsifCS.dSetValue, 8);

                // Fills the two lists in parallel for the requested element keys; only the first
                // entityCount entries are read, and a count of 0 skips the step.
                Int32 entityCount = doc.postAdapter.GetFlipStrsPileByEntityK(plKey, elKeyList, entityKeyListTemp, dataCSList);
                if (entityCount != 0)
                {
                    // Node positions per record; selectable, partIDs and aNodeK are all indexed by
                    // it, so each needs at least this many entries.
                    Int32 dataCount = gdbAdapter.T_FLIP_STRS_PILE_CS.nDataCount;

                    for (int elIdx = 0; elIdx < entityCount; ++elIdx)
                    {
                        gdbAdapter.T_FLIP_STRS_PILE_CS dataCS = dataCSList[elIdx];

                        doc.meshAdapter.GetElem(entityKeyListTemp[elIdx], elemCS);

                        for (int nIdx = 0; nIdx < dataCount; ++nIdx)
                        {
                            if (selectable[nIdx])
                            {
                                UInt32 partKey = partIDs[nIdx];

                                // Coordinates come from the element's nIdx-th node key; nodeCS and
                                // elemCS are buffers reused and overwritten on every call.
                                doc.meshAdapter.GetNode(elemCS.aNodeK[nIdx], nodeCS);

                                object[] obj = new object[] { entityKeyListTemp[elIdx], nodeCS.x, nodeCS.z, partKey, plKey, plsifCS.dSetValue,
                                    dataCS.aValue[nIdx, 0], dataCS.aValue[nIdx, 1], dataCS.aValue[nIdx, 2],
                                    dataCS.aValue[nIdx, 3], dataCS.aValue[nIdx, 4], dataCS.aValue[nIdx, 5] };

                                this.AddRow(obj);
                            }
                        }
                    }
                }
            }

            // Every row was added with all six values; here two columns are removed. For solver
            // version 730 Force-z and React Ratio-z go, otherwise Shr Strs and Friction go, which
            // leaves four data columns.
            if (flipVersion == 730)
            {
                _schema.RemoveColumn(_schema["Force-z"]);
                _schema.RemoveColumn(_schema["React Ratio-z"]);
            }
            else
            {
                _schema.RemoveColumn(_schema["Shr Strs"]);
                _schema.RemoveColumn(_schema["Friction"]);
            }
        }
    }
}
