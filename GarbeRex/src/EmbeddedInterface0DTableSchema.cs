/*
 * Builds a result table of embedded-interface values per node for each selected step, and the
 * controller that fills it. The schema is one lazily created instance that sets the table's names
 * and result group and supplies the unfrozen columns. The controller reads the step and ID
 * selections from the active dialog. For each step key it asks the post adapter for the interface
 * records, looks up each node's coordinates through the mesh adapter and adds one row per returned
 * node.
 */
using System;
using System.Collections.Generic;
using gdbAdapter;
using GTS2D_adp;
using MAF.UI.Forms.Grid;
using NorbeviaComp;

namespace GarbeRex
{
    public class EmbeddedInterface0DTableSchema : PostNodeTableSchema
    {
        /// <summary>
        /// Created on the first GetInstance call; every later call returns this same object.
        /// </summary>
        static EmbeddedInterface0DTableSchema _instance;

        public const string NAME = "EmbeddedInterface0DTable";

        public static EmbeddedInterface0DTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new EmbeddedInterface0DTableSchema();
            }

            return _instance;
        }

        private EmbeddedInterface0DTableSchema()
        {
            this.DisplayName = TM._LS("IDS_TB_EMBEDDEDINTERFACE_0TABLE");
            this.Name = NAME;
            this.CommandName = Name.ToUpper();
            this.Icon = null;
            this.ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_EMBEDDED_INTERFACE;
        }

        /// <summary>
        /// Builds a fresh object through the private constructor, so the copy has the constructor's
        /// settings, not any state changed on this instance afterwards.
        /// </summary>
        public override object Clone()
        {
            EmbeddedInterface0DTableSchema obj = new EmbeddedInterface0DTableSchema();

            return obj;
        }

        /// <summary>
        /// The display name is set again after the base update so it is re-read from the string
        /// table for the current language.
        /// </summary>
        public override void LangUpdate()
        {
            base.LangUpdate();

            this.DisplayName = TM._LS("IDS_TB_EMBEDDEDINTERFACE_0TABLE");
        }

        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            // After the step column, these four columns take, in order, the four values that
            // GetTableData passes after the step key.
            PostColumnSchema[] cols = new PostColumnSchema[]    
            {
                new PostStepColumnSchema(),
                new PostDataColumnSchema("Tx", typeof(double), UPFOutputComp.UPF_CNTCT_TX),
                new PostDataColumnSchema("Tz", typeof(double), UPFOutputComp.UPF_CNTCT_TZ),
                new PostDataColumnSchema("dDx", typeof(double), UPFOutputComp.UPF_CNTCT_DEL_X),
                new PostDataColumnSchema("dDz", typeof(double), UPFOutputComp.UPF_CNTCT_DEL_Z),
            };
            return cols;
        }
    }

    public class EmbeddedInterface0DTableCtrl : PostNodeTableCtrl
    {
        public EmbeddedInterface0DTableCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
        }

        protected override void GetTableData()
        {
            uint poKey = _activeDialog.SelectedPOKey;
            uint[] plKeys = _activeDialog.SelectedPLKeys;
            List<uint> idKeys = _activeDialog.SelectedIDKeys;

            DBAdapter poker = DBAdapter.GetDocPoint();

            List<uint> NodeIDKeys = new List<uint>();
            List<T_EINTF0D_CS> v = new List<T_EINTF0D_CS>();
            T_PLSIF_CS post = new T_PLSIF_CS();
            T_NODE_CS node = new T_NODE_CS();

            foreach (uint plKey in plKeys)
            {
                poker.postAdapter.GetPLsif(plKey, post);
                
                // Fills NodeIDKeys and v so that index i in both lists refers to the same node;
                // the loop below reads only the first count entries.
                int count = poker.postAdapter.GetEintf0dByEntityK(plKey, idKeys, NodeIDKeys, v);
                if (count == 0)
                    continue;

                for (int i = 0; i < count; i++)
                {
                    T_EINTF0D_CS linelement = v[i];
                    // The one node object is overwritten by each lookup, so its coordinates are
                    // used straight away for this row.
                    poker.meshAdapter.GetNode(NodeIDKeys[i], node);

                    // Only components 0, 2, 3 and 5 of the value array are shown, as Tx, Tz, dDx
                    // and dDz; components 1 and 4 have no column.
                    AddRow(NodeIDKeys[i], 
                        node.x, node.z,
                        plKey, 
                        linelement.aValue[0], linelement.aValue[2],
                        linelement.aValue[3], linelement.aValue[5]);
                }
            }
        }
    }
}
