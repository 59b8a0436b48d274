/*
 * Builds a result table of LIQCA joint-spring displacement differences and the controller that
 * fills it. The schema is a single lazily created instance for the 1D LIQCA joint spring element
 * type. It appends a two-part column to the frozen columns and lists time plus normal and shear
 * difference columns. The controller turns the dialog's selected parts into per-slot flags and
 * reads the spring records for each step key. It puts each checked slot at the coordinates of the
 * element node with the same index and adds one row per element, per checked part and per step.
 */
using System;
using System.Collections.Generic;
using gdbAdapter;
using GTS2D_adp;
using MAF.UI.Forms.Grid;
using NorbeviaComp;

namespace GarbeRex
{
    public class LIQCAStrainJnsprTableSchema : PostElemTableSchema
    {
        /// <summary>
        /// Created on the first GetInstance call and reused by all later calls.
        /// </summary>
        static LIQCAStrainJnsprTableSchema _instance;

        public const string NAME = "LIQCAStrainJnsprTable";

        public static LIQCAStrainJnsprTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new LIQCAStrainJnsprTableSchema();
            }
            return _instance;
        }

        private LIQCAStrainJnsprTableSchema()
        {
            // Restricts the table to 1D LIQCA joint spring elements.
            this.ElemType = T_ELEM_CS._D_ELEM_TYPE_1D_LIQC_JOINT_NSPR;

            this.DisplayName = TM._LS("IDS_TB_STRN_JOIN_TABLE");
            this.Name = NAME;
            this.CommandName = Name.ToUpper();
            this.Icon = null;

            this.ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_LIQCA_STRAIN_JNSPR;

        }

        public override object Clone()
        {
            LIQCAStrainJnsprTableSchema obj = new LIQCAStrainJnsprTableSchema();

            return obj;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();
            
            this.DisplayName = TM._LS("IDS_TB_STRN_JOIN_TABLE");
        }

        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            // Keeps the first three base frozen columns and appends a part column for two parts.
            // GetTableData later looks this column up by name to read the part selection.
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
            PostColumnSchema[] cols = new PostColumnSchema[]    
            {
                new PostStepColumnSchema(),
                new PostColumnSchema("Time", TM._LS("IDS_TIME"), typeof(double), ".00000"),
                new PostDataColumnSchema("Norm Disp Diff", typeof(double), UPFOutputComp.UPF_LIQCA_NSPR_DISP_N),
                new PostDataColumnSchema("Shear Disp Diff", typeof(double), UPFOutputComp.UPF_LIQCA_NSPR_DISP_S)
            };
            return cols;
        }

    }

    public class LIQCAStrainJnsprTableCtrl : PostElemTableCtrl
    {
        public LIQCAStrainJnsprTableCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
        }

        protected override void GetTableData()
        {
            uint poKey = ActiveDialog.SelectedPOKey;
            uint[] plKeys = ActiveDialog.SelectedPLKeys;
            uint[] partNumbers = ActiveDialog.SelectedPartNumbers;
            List<uint> idKeys = ActiveDialog.SelectedIDKeys;

            // Both arrays are indexed by data slot j: checkList says whether slot j's part is
            // selected, and partIDs gives the ID written into the row.
            PostPartColumnSchema pSchema = _schema[PostPartColumnSchema.NameSC] as PostPartColumnSchema;
            bool[] checkList = pSchema.GetSelectedPartArray(partNumbers);
            uint[] partIDs = pSchema.GetPartIDArray();

            DBAdapter poker = DBAdapter.GetDocPoint();

            List<uint> ElemIDKeys = new List<uint>();
            List<T_LIQCA_STRN_JNSPR_CS> v = new List<T_LIQCA_STRN_JNSPR_CS>();
            T_PLSIF_CS post = new T_PLSIF_CS();
            T_ELEM_CS elem = new T_ELEM_CS();
            T_NODE_CS node = new T_NODE_CS();

            foreach (uint plKey in plKeys)
            {
                poker.postAdapter.GetPLsif(plKey, post);
                // Rounds the step value to 8 decimals for the Time column, so 0.5000000001 is
                // shown as 0.5.
                post.dSetValue = Math.Round(post.dSetValue, 8);

                // Fills ElemIDKeys and v so that index i refers to the same element in both lists;
                // only count entries are read.
                int count = poker.postAdapter.GetLiqcaStrnJnsprByEntityK(plKey, idKeys, ElemIDKeys, v);
                if (count == 0)
                    continue;

                // Number of slots per record. checkList, partIDs and the element's node list must
                // each hold at least this many entries, or the indexing below throws.
                int nDataCt = T_LIQCA_STRN_JNSPR_CS.nDataCount;
                for (int i = 0; i < count; i++)
                {
                    T_LIQCA_STRN_JNSPR_CS liuintn = v[i];
                    poker.meshAdapter.GetElem(ElemIDKeys[i], elem);
                    for (int j = 0; j < nDataCt; j++)
                    {
                        // Unchecked parts produce no row, so an element with no checked part adds
                        // nothing.
                        if (checkList[j])
                        {
                            uint partID = partIDs[j];

                            // Slot j is located at the element's j-th node.
                            poker.meshAdapter.GetNode(elem.aNodeK[j], node);

                            // Values 0 and 1 of slot j fill the normal and shear difference
                            // columns, in that order.
                            AddRow(ElemIDKeys[i],
                                node.x, node.z,
                                partID,
                                plKey, post.dSetValue,
                                liuintn.aValue[j, 0], liuintn.aValue[j, 1]);
                        }

                    }
                }
            }
        }

    }
}
