/*
 * Builds a liquefaction result table, showing one FL value per element point, as a shared schema
 * and a controller. The schema keeps the first three base frozen columns, adds a node column, then
 * shows Step and FL. GetTableData reads two dialog node flags: flag 0 asks for an element-centre
 * row and flag 1 asks for one row per element node. For each step and element it walks the
 * record's points, where point 0 is the centre and point b is node b-1, and adds a row for each
 * point the flags allow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using gdbAdapter;

using Syncfusion.Windows.Forms.Grid;

using MAF.UI.Forms.Grid;

using GTS2D_adp;

namespace GarbeRex
{
    public class LiquefactionTableSchema : PostElemTableSchema
    {
        public const string NAME = "LiquefactionTable";

        #region Singleton
        private static LiquefactionTableSchema _instance = null;
        /// <summary>
        /// Creates the schema on the first call and returns that same object on every later call.
        /// </summary>
        public static LiquefactionTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new LiquefactionTableSchema();
            }
            return _instance;
        }
        #endregion

        #region Constructor
        private LiquefactionTableSchema()
        {
            // ElemType is fixed to the 2D element type, as in the other element table schemas.
            ElemType = T_ELEM_CS._D_ELEM_TYPE_2D;
            DisplayName = TM._STR("FL");
            Name = NAME;
            CommandName = Name.ToUpper();
            Icon = null;

            ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_LIQUEFACTION;
        }

        public override object Clone()
        {
            LiquefactionTableSchema schema = new LiquefactionTableSchema();
            return schema;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = TM._STR("FL");
        }
        #endregion

        #region Protected Method
        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            // Keeps base frozen columns 0 to 2 and adds a node column that shows "Center" or a
            // node key, whichever label GetTableData passes.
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
            // Only Step and FL follow the frozen columns, matching the step key and single value
            // passed to AddRow.
            PostColumnSchema[] colSchemas = new PostColumnSchema[]
            {
                new PostStepColumnSchema(),

                new PostDataColumnSchema("FL", typeof(double), UPFOutputComp.UCP_LIQUEFACTION_FL),
            };
            return colSchemas;
        }
        #endregion
    }

    public class LiquefactionTableCtrl : PostElemTableCtrl
    {
        public LiquefactionTableCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table)
            : base(schema, table)
        { }

        #region override
        protected override void GetTableData()
        {
            uint nPOKey = _activeDialog.SelectedPOKey;
            uint[] plKeys = _activeDialog.SelectedPLKeys;
            uint[] nFlags = this.ActiveDialog.SelectedNodeFlags;
            List<uint> lIDKeys = _activeDialog.SelectedIDKeys;
            // bCenter comes from flag 0 and bMesh from flag 1. With neither flag selected, every
            // point is skipped and no rows are added.
            bool bCenter = nFlags.Contains<uint>(0);
            bool bMesh = nFlags.Contains<uint>(1);
            DBAdapter dba = DBAdapter.GetDocPoint();

            List<uint> nkList = new List<uint>();
            List<T_PLSTRN_LIQF_CS> dataList = new List<T_PLSTRN_LIQF_CS>();
            T_PLSIF_CS tPLSIFCS = new T_PLSIF_CS();
            T_ELEM_CS tElem = new T_ELEM_CS();
            foreach (uint plk in plKeys)
            {
                dba.postAdapter.GetPLsif(plk, tPLSIFCS);

                int count = dba.postAdapter.GetPlstrnLiqfByEntityK(plk, lIDKeys, nkList, dataList);
                if (count != 0)
                {
                    // B is the number of points per record. Index 0 is the centre and indices 1 to
                    // B-1 map to aNodeK[0] to aNodeK[B-2], so each element must have at least B-1
                    // node keys.
                    int B = T_PLSTRN_LIQF_CS.nDataCount;
                    T_NODE_CS tNode = new T_NODE_CS();
                    for (int i = 0; i < count; i++)
                    {
                        T_PLSTRN_LIQF_CS plstrnLiqf = dataList[i];
                        dba.meshAdapter.GetElem(nkList[i], tElem);

                        for (int b = 0; b < B; b++)
                        {
                            // Skips the centre point when the centre flag is off and skips node
                            // points when the mesh flag is off. For example, with only flag 1
                            // selected, a record with B = 5 gives four node rows.
                            if ((b == 0 && bCenter == false)
                                || (b > 0 && bMesh == false))
                                continue;

                            String gsType = string.Empty;
                            if (b == 0)
                            {
                                gsType = "Center";
                                // The centre is the mean of all node coordinates; an element with
                                // no node keys gives NaN because the sums are doubles.
                                double sumX = 0d, sumZ = 0d;
                                foreach (uint nd in tElem.aNodeK)
                                {
                                    dba.meshAdapter.GetNode(nd, tNode);
                                    sumX += tNode.x;
                                    sumZ += tNode.z;
                                }
                                tNode.x = sumX / tElem.aNodeK.Count;
                                tNode.z = sumZ / tElem.aNodeK.Count;
                            }
                            else
                            {
                                // Point b uses node b-1 because point 0 is the centre; for
                                // example, b = 2 reads aNodeK[1] and labels the row with that node
                                // key as text.
                                dba.meshAdapter.GetNode(tElem.aNodeK[b - 1], tNode);
                                uint nodeK = tElem.aNodeK[b - 1];
                                gsType = nodeK.ToString();
                            }

                            // Arguments are element key, point x and z, the label, step key, and
                            // the value in column 0 of row b of the record's two-dimensional value
                            // array.
                            AddRow(
                                nkList[i], tNode.x, tNode.z,
                                gsType, plk,
                                plstrnLiqf.aValue[b, 0]
                                );
                        }
                    }
                }
            }
        }
        #endregion
    }
}
