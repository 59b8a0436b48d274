/*
 * Builds a result table of FLIP plane strain for 2D elements and the controller that fills it,
 * with one row per element per step, placed at the element's centre. The schema is a single lazily
 * created instance. It adds a node-type column to the frozen columns and lists time, three strain
 * components, an angle, two principal strains and a maximum shear strain. The controller reads the
 * dialog's selected node flags and adds rows only when the centre flag (0) is among them. It
 * averages the element's node coordinates to get the centre position. If the solver is not the
 * nonlinear FEM one, it drops the last four columns after filling.
 */
using System;
using System.Collections.Generic;
using gdbAdapter;
using GTS2D_adp;
using MAF.UI.Forms.Grid;
using NorbeviaComp;
using System.Linq;

namespace GarbeRex
{
    public class FLIPStrainLinearPlaneTableSchema : PostElemTableSchema
    {
        /// <summary>
        /// Created on the first GetInstance call and returned unchanged afterwards.
        /// </summary>
        static FLIPStrainLinearPlaneTableSchema _instance;

        public const string NAME = "FLIPStrainLinearPlaneTable";

        public static FLIPStrainLinearPlaneTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new FLIPStrainLinearPlaneTableSchema();
            }
            return _instance;
        }

        private FLIPStrainLinearPlaneTableSchema()
        {
            // Restricts the table to 2D elements.
            this.ElemType = T_ELEM_CS._D_ELEM_TYPE_2D;

            this.DisplayName = TM._LS("IDS_TB_STRN_PLAN_TABLE");
            this.Name = NAME;
            this.CommandName = Name.ToUpper();
            this.Icon = null;

            this.ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_FLIP_STRAIN_LINEAR_PLANE;
        }

        public override object Clone()
        {
            FLIPStrainLinearPlaneTableSchema obj = new FLIPStrainLinearPlaneTableSchema();

            return obj;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();

            this.DisplayName = TM._LS("IDS_TB_STRN_PLAN_TABLE");
        }

        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            // Keeps the first three base frozen columns and appends a node column built with the
            // arguments true and false. That column's flags are what the dialog returns as
            // SelectedNodeFlags.
            PostColumnSchema[] cols = base.GetColumnsInFreeze();

            PostColumnSchema[] tmp = new PostColumnSchema[]   
                  {
                      cols[0], cols[1], cols[2],
                      new PostNodeColumnSchema(true, false)
                  };

            return tmp;
        }

        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            // The seven data columns take aValue[0] through aValue[6] of each record, in this
            // order.
            PostColumnSchema[] cols = new PostColumnSchema[]    
            {
                new PostStepColumnSchema(),
                new PostColumnSchema("Time", TM._LS("IDS_TIME"), typeof(double), ".00000"),
                new PostDataColumnSchema("xx", typeof(double), UPFOutputComp.UPF_FLIP_PLANE_STRN_XX),
                new PostDataColumnSchema("zz", typeof(double), UPFOutputComp.UPF_FLIP_PLANE_STRN_ZZ),
                new PostDataColumnSchema("xz", typeof(double), UPFOutputComp.UPF_FLIP_PLANE_STRN_XZ),
                new PostDataColumnSchema("Deg", typeof(double), UPFOutputComp.UPF_FLIP_PLANE_STRN_DEG),
                new PostDataColumnSchema("EPS1", typeof(double), UPFOutputComp.UPF_FLIP_PLANE_STRN_EPS1),
                new PostDataColumnSchema("EPS3", typeof(double), UPFOutputComp.UPF_FLIP_PLANE_STRN_EPS3),
                new PostDataColumnSchema("Max Shr Strn", typeof(double), UPFOutputComp.UPF_FLIP_PLANE_STRN_EPS_MAX),
            };

            return cols;
        }

    }

    public class FLIPStrainLinearPlaneTableCtrl : PostElemTableCtrl
    {
        public FLIPStrainLinearPlaneTableCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
        }

        protected override void GetTableData()
        {
            uint poKey = ActiveDialog.SelectedPOKey;
            uint[] plKeys = ActiveDialog.SelectedPLKeys;
            uint[] nodeFlags = ActiveDialog.SelectedNodeFlags;
            List<uint> idKeys = ActiveDialog.SelectedIDKeys;

            // Flag value 0 stands for the element centre. This controller builds centre rows only,
            // so if 0 is not selected the table gets no rows at all.
            bool chkCenter = nodeFlags.Contains(0u);

            DBAdapter poker = DBAdapter.GetDocPoint();

            List<uint> ElemIDKeys = new List<uint>();
            List<T_FLIP_STRN_PLAN_CS> v = new List<T_FLIP_STRN_PLAN_CS>();
            T_PLSIF_CS post = new T_PLSIF_CS();
            T_ELEM_CS elem = new T_ELEM_CS();
            T_NODE_CS node = new T_NODE_CS();

            var nSolver = poker.postAdapter.GetFlipSolverVersion();

            foreach (uint plKey in plKeys)
            {
                poker.postAdapter.GetPLsif(plKey, post);
                // Rounds the step value to 8 decimal places for the Time column; 2.000000004
                // becomes 2.0.
                post.dSetValue = Math.Round(post.dSetValue, 8);

                // Fills ElemIDKeys and v with matching entries at each index; only the first count
                // entries are used.
                int count = poker.postAdapter.GetFlipStrnPlanByEntityK(plKey, idKeys, ElemIDKeys, v);
                if (count == 0)
                    continue;

                for (int i = 0; i < count; i++)
                {
                    T_FLIP_STRN_PLAN_CS planestrn = v[i];
                    poker.meshAdapter.GetElem(ElemIDKeys[i], elem);
                    if (chkCenter)
                    {
                        string nodeType = string.Empty;

                        nodeType = "Center";
                        // The centre is the plain average of the element's node coordinates. For
                        // nodes (0,0), (2,0), (2,2) and (0,2), sums of 4 and 4 divided by 4 give
                        // (1,1). An element with no nodes would give 0/0, which is NaN.
                        double sumX = 0.0, sumY = 0.0;
                        foreach (uint nodeK in elem.aNodeK)
                        {
                            poker.meshAdapter.GetNode(nodeK, node);
                            sumX += node.x;
                            sumY += node.z;
                        }
                        // The shared node object is overwritten with the centroid, so the row gets
                        // the average position rather than the last node that was read.
                        node.x = sumX / elem.aNodeK.Count;
                        node.z = sumY / elem.aNodeK.Count;


                        AddRow(ElemIDKeys[i],
                            node.x, node.z,
                            nodeType,
                            plKey, post.dSetValue,
                            planestrn.aValue[0], planestrn.aValue[1], planestrn.aValue[2],
                            planestrn.aValue[3], planestrn.aValue[4], planestrn.aValue[5],
                            planestrn.aValue[6]);
                    }

                }
            }
            // For solvers other than the nonlinear FEM one, the angle, principal and maximum shear
            // columns are removed after filling. Only xx, zz and xz remain.
            if (nSolver != (int)FLIPSolver.RHEOLOGICAL_SOLVER_NLFEM)
            {
                _schema.RemoveColumn(_schema["Deg"]);
                _schema.RemoveColumn(_schema["EPS1"]);
                _schema.RemoveColumn(_schema["EPS3"]);
                _schema.RemoveColumn(_schema["Max Shr Strn"]);
            }
        }
    }


}
