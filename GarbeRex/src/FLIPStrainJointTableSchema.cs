/*
 * Builds a result table of FLIP joint strain differences and the controller that fills it, with
 * one row per element, per selected part and per step. The schema is a single lazily created
 * instance for the 1D FLIP joint element type. It adds a two-part column to the frozen columns and
 * lists time plus four strain-difference columns. The controller turns the dialog's part selection
 * into per-slot flags, reads the joint records for each step key, places each part at the
 * coordinates of the element node with the same index, and adds rows. When the solver is not the
 * nonlinear FEM one, it then drops the two columns for the 3-4 pair.
 */
using System;
using System.Collections.Generic;
using gdbAdapter;
using GTS2D_adp;
using MAF.UI.Forms.Grid;
using NorbeviaComp;

namespace GarbeRex
{
    public class FLIPStrainJointTableSchema : PostElemTableSchema
    {
        /// <summary>
        /// Created on the first GetInstance call and shared by every later caller.
        /// </summary>
        static FLIPStrainJointTableSchema _instance;

        public const string NAME = "FLIPStrainJointTable";

        public static FLIPStrainJointTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new FLIPStrainJointTableSchema();
            }
            return _instance;
        }

        private FLIPStrainJointTableSchema()
        {
            // Restricts the table to 1D FLIP joint elements.
            this.ElemType = T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_JOINT;

            this.DisplayName = TM._LS("IDS_TB_STRN_JOIN_TABLE");
            this.Name = NAME;
            this.CommandName = Name.ToUpper();
            this.Icon = null;

            this.ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_FLIP_STRAIN_JOINT;
        }

        public override object Clone()
        {
            FLIPStrainJointTableSchema obj = new FLIPStrainJointTableSchema();

            return obj;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();

            this.DisplayName = TM._LS("IDS_TB_STRN_JOIN_TABLE");
        }

        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            // Keeps the first three base frozen columns and appends a part column built for two
            // parts. This part column is the one GetTableData later looks up by name.
            PostColumnSchema[] cols = base.GetColumnsInFreeze();

            PostColumnSchema[] tmp = new PostColumnSchema[]   
                  {
                      cols[0], cols[1], cols[2],
                      new PostPartColumnSchema(2)
                  };

            return tmp;
        }

        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            // The Time column shows the step value after GetTableData rounds it. The last two data
            // columns can be removed again once the table has been filled.
            PostColumnSchema[] cols = new PostColumnSchema[]    
            {
                new PostStepColumnSchema(),
                new PostColumnSchema("Time", TM._LS("IDS_TIME"), typeof(double), ".00000"),
                new PostDataColumnSchema("Norm Diff-12", typeof(double), UPFOutputComp.UPF_FLIP_JOINT_STRN_DIFF_N12),
                new PostDataColumnSchema("Shear Diff-12", typeof(double), UPFOutputComp.UPF_FLIP_JOINT_STRN_DIFF_S12),
                new PostDataColumnSchema("Norm Diff-34", typeof(double), UPFOutputComp.UPF_FLIP_JOINT_STRN_DIFF_N34),
                new PostDataColumnSchema("Shear Diff-34", typeof(double), UPFOutputComp.UPF_FLIP_JOINT_STRN_DIFF_S34)
            };
            return cols;
        }

    }

    public class FLIPStrainJointTableCtrl : PostElemTableCtrl
    {
        public FLIPStrainJointTableCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
        }

        protected override void GetTableData()
        {
            uint poKey = ActiveDialog.SelectedPOKey;
            uint[] plKeys = ActiveDialog.SelectedPLKeys;
            uint[] partNumbers = ActiveDialog.SelectedPartNumbers;
            List<uint> idKeys = ActiveDialog.SelectedIDKeys;

            // The part column's selected-part flags and part IDs are both indexed by data slot j
            // in the loop below.
            PostPartColumnSchema pSchema = _schema[PostPartColumnSchema.NameSC] as PostPartColumnSchema;
            bool[] checkList = pSchema.GetSelectedPartArray(partNumbers);
            uint[] partIDs = pSchema.GetPartIDArray();

            DBAdapter poker = DBAdapter.GetDocPoint();

            List<uint> ElemIDKeys = new List<uint>();
            List<T_FLIP_STRN_JOIN_CS> v = new List<T_FLIP_STRN_JOIN_CS>();
            T_PLSIF_CS post = new T_PLSIF_CS();
            T_ELEM_CS elem = new T_ELEM_CS();
            T_NODE_CS node = new T_NODE_CS();

            // The solver version is read once, before the loop. It is only checked after every row
            // has been added.
            var nSolver = poker.postAdapter.GetFlipSolverVersion();

            foreach (uint plKey in plKeys)
            {
                poker.postAdapter.GetPLsif(plKey, post);
                // Rounds the step value to 8 decimal places before it goes into the Time column;
                // 0.123456789 becomes 0.12345679.
                post.dSetValue = Math.Round(post.dSetValue, 8);

                // Fills ElemIDKeys and v so that index i of both lists refers to the same element;
                // only the first count entries are read.
                int count = poker.postAdapter.GetFlipStrnJoinByEntityK(plKey, idKeys, ElemIDKeys, v);
                if (count == 0)
                    continue;

                // Number of data slots in each joint record. checkList, partIDs and the element's
                // node list each need at least this many entries, or the indexing by j below
                // throws.
                int nDataCt = T_FLIP_STRN_JOIN_CS.nDataCount;
                for (int i = 0; i < count; i++)
                {
                    T_FLIP_STRN_JOIN_CS flipJlint = v[i];
                    poker.meshAdapter.GetElem(ElemIDKeys[i], elem);
                    for (int j = 0; j < nDataCt; j++)
                    {
                        // Unselected parts are skipped, so an element gives one row for each
                        // checked part, and none if no part is checked.
                        if (checkList[j])
                        {
                            uint partID = partIDs[j];

                            // Slot j is placed at the coordinates of the element's j-th node.
                            poker.meshAdapter.GetNode(elem.aNodeK[j], node);

                            // Passes all four values of slot j, including the 3-4 pair whose
                            // columns may be removed afterwards.
                            AddRow(ElemIDKeys[i],
                                node.x, node.z,
                                partID,
                                plKey, post.dSetValue,
                                flipJlint.aValue[j, 0], flipJlint.aValue[j, 1],
                                flipJlint.aValue[j, 2], flipJlint.aValue[j, 3]);
                        }

                    }
                }                
            }
            // For any solver other than the nonlinear FEM one, the 3-4 difference columns are
            // removed after the data has been added, leaving only Norm Diff-12 and Shear Diff-12.
            if (nSolver != (int)FLIPSolver.RHEOLOGICAL_SOLVER_NLFEM)
            {
                _schema.RemoveColumn(_schema["Norm Diff-34"]);
                _schema.RemoveColumn(_schema["Shear Diff-34"]);
            }
        }

    }


}
