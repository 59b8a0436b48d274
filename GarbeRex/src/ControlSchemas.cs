/*
 * Builds result tables for post-processing: one pair of 2D-element tables for safety factor
 * values, one for viscoplastic strain values, and a 1D joint-element table for each of two stress
 * result types. Each schema lists its columns in two groups, a frozen group and a scrolling group.
 * Each control fills rows that follow that column order. The parent viscoplastic schema is a
 * lazily created singleton that owns a Low and a High inner schema. Each control reads the active
 * dialog's selection, then gets the data per selected plKey from DBAdapter.GetDocPoint(). It looks
 * up each element and its node coordinates in the mesh adapter and adds one row per reported
 * point. The Low controls keep only elements whose aInfoK list is empty, and the High controls
 * keep only elements that have aInfoK entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

using MAF.UI.Forms.Grid;
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    /// <summary>
    /// 안전율
    /// </summary>
    #region SafetyFactor
    public class SafetyFactorLowTableSchema : PostInnerElemTableSchema
    {
        /// <summary>
        /// Inner-table name for the Low variant. The High schema uses "High" for the same role
        /// under its parent.
        /// </summary>
        public const string NAME = "Low";

        /// <summary>
        /// Sets the localized display name and the fixed Name. The parent is passed on to the base
        /// schema.
        /// </summary>
        public SafetyFactorLowTableSchema(PostTableSchema parent)
            : base(parent)
        {
            this.DisplayName = TM._LS("IDS_TB_LOW_ELEMENT");
            this.Name = NAME;
        }

        /// <summary>
        /// Builds a fresh schema under the same parent. The constructor sets DisplayName and Name
        /// again, so the copy matches without copying fields.
        /// </summary>
        public override object Clone()
        {
            SafetyFactorLowTableSchema copy = new SafetyFactorLowTableSchema(this.Parent);

            return copy;
        }

        /// <summary>
        /// Re-reads the localized label after the base update, so a language switch also relabels
        /// this inner table.
        /// </summary>
        public override void LangUpdate()
        {
            base.LangUpdate();

            this.DisplayName = TM._LS("IDS_TB_LOW_ELEMENT");
        }

        /// <summary>
        /// Keeps the first three frozen columns from the base schema and adds the node column after
        /// them. The base therefore has to supply at least three frozen columns.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            var inCols = base.GetColumnsInFreeze();
            return new PostColumnSchema[]{
                inCols[0], inCols[1], inCols[2],
                    new PostNodeColumnSchema(true, true)
            };
        }

        /// <summary>
        /// A step column followed by four double columns. SafetyFactorTableLowCtrl fills them, in
        /// this order, from aValue[node, 0] through aValue[node, 3].
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            PostColumnSchema[] cols = new PostColumnSchema[]{
                    new PostStepColumnSchema(),
                    new PostDataColumnSchema("Relaxation Factor", typeof(double), UPFOutputComp.UPF_D3_FACTEN_IFN_RELF),
                    new PostDataColumnSchema("Safety Factor", typeof(double), UPFOutputComp.UPF_D3_FACTEN_IFN_SAF),
                    new PostDataColumnSchema("Modified Young's Modulus", typeof(double), UPFOutputComp.UPF_D3_FACTEN_IFN_YMOD),
                    new PostDataColumnSchema("Poisson Ratio", typeof(double), UPFOutputComp.UPF_D3_FACTEN_IFN_POIS),
                };

            return cols;
        }
    }

    /// <summary>
    /// Has the same columns as the Low schema, and only its name and display string differ. Which
    /// elements land in this table is decided by SafetyFactorTableHighCtrl, which keeps elements
    /// that have aInfoK entries.
    /// </summary>
    public class SafetyFactorHighTableSchema : PostInnerElemTableSchema
    {
        public const string NAME = "High";

        /// <summary>
        /// Same setup as the Low constructor, with the High label and name.
        /// </summary>
        public SafetyFactorHighTableSchema(PostTableSchema parent)
            : base(parent)
        {
            this.DisplayName = TM._LS("IDS_TB_HIGH_ELEMENT");
            this.Name = NAME;
        }

        /// <summary>
        /// Returns a new instance under the same parent, as the Low Clone does.
        /// </summary>
        public override object Clone()
        {
            SafetyFactorHighTableSchema copy = new SafetyFactorHighTableSchema(this.Parent);

            return copy;
        }

        /// <summary>
        /// Refreshes the High label after the base language update.
        /// </summary>
        public override void LangUpdate()
        {
            base.LangUpdate();

            this.DisplayName = TM._LS("IDS_TB_HIGH_ELEMENT");
        }

        /// <summary>
        /// Same frozen layout as the Low schema: three base columns plus the node column.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            var inCols = base.GetColumnsInFreeze();
            return new PostColumnSchema[]{
                inCols[0], inCols[1], inCols[2],
                new PostNodeColumnSchema(true, true)
            };
        }

        /// <summary>
        /// Same data columns as the Low schema. The High control adds extra rows per element, not
        /// extra columns.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            PostColumnSchema[] cols = new PostColumnSchema[]{
                new PostStepColumnSchema(),
                new PostDataColumnSchema("Relaxation Factor", typeof(double), UPFOutputComp.UPF_D3_FACTEN_IFN_RELF),
                new PostDataColumnSchema("Safety Factor", typeof(double), UPFOutputComp.UPF_D3_FACTEN_IFN_SAF),
                new PostDataColumnSchema("Modified Young's Modulus", typeof(double), UPFOutputComp.UPF_D3_FACTEN_IFN_YMOD),
                new PostDataColumnSchema("Poisson Ratio", typeof(double), UPFOutputComp.UPF_D3_FACTEN_IFN_POIS),
            };

            return cols;
        }

    }

    /// <summary>
    /// Parent control that hosts the inner table controls in the given tab control. All of its
    /// behaviour comes from PostParentElemTableCtrl.
    /// </summary>
    public class SafetyFactorTableCtrl : PostParentElemTableCtrl
    {
        public SafetyFactorTableCtrl(PostTableSchema schema, BCGSoft.Controls.TabStrip.TabControlEx tabControl)
            : base(schema, tabControl)
        {
        }
    }

    /// <summary>
    /// Fills the Low safety factor table for elements whose aInfoK list is empty.
    /// </summary>
    public class SafetyFactorTableLowCtrl : PostInnerElemTableCtrl
    {
        public SafetyFactorTableLowCtrl(PostTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
        }

        /// <summary>
        /// Loops over each selected plKey, then each element the adapter returns for the selected
        /// IDs, then each point of that element. It adds one row per point that the center and node
        /// flags allow.
        /// </summary>
        protected override void GetTableData()
        {
            uint upfKey = ActiveDialog.SelectedPOKey;
            uint[] plKeys = ActiveDialog.SelectedPLKeys;
            uint[] intNodes = ActiveDialog.SelectedNodeFlags;
            List<uint> elemKeys = ActiveDialog.SelectedIDKeys;

            // A flag value of 0 turns on the per-element center row, and a value of 1 turns on the
            // per-node rows. With neither value present, no rows are added.
            bool hasCenterResult = intNodes.Contains<uint>(0);
            bool hasNodeResult = intNodes.Contains<uint>(1);

            DBAdapter post = DBAdapter.GetDocPoint();

            // The adapter call fills these as parallel lists. Entry i of listElem is the element
            // key for the result record at stlData[i].
            List<uint> listElem = new List<uint>();
            List<T_PLSTRN_SAFE_CS> stlData = new List<T_PLSTRN_SAFE_CS>();
            T_PLSIF_CS plsif = new T_PLSIF_CS();

            foreach (uint plKey in plKeys)
            {
                post.postAdapter.GetPLsif(plKey, plsif);

                // nSelectedData is how many records to read from the parallel lists. A count of
                // zero skips this plKey entirely.
                int nSelectedData = post.postAdapter.GetPlstrnSafeByEntityK(plKey, elemKeys, listElem, stlData);
                if (nSelectedData == 0) continue;

                int dataCount = T_PLSTRN_SAFE_CS.nDataCount;

                // Reused buffers. GetElem and GetNode fill them in place on every iteration
                // instead of allocating new objects.
                T_ELEM_CS elem = new T_ELEM_CS();
                T_NODE_CS pVertex = new T_NODE_CS();

                for (int i = 0; i < nSelectedData; ++i)
                {
                    T_PLSTRN_SAFE_CS elemstr = stlData[i];
                    post.meshAdapter.GetElem(listElem[i], elem);

                    // Elements with any aInfoK entries belong to the High table and are skipped
                    // here.
                    if (elem.aInfoK.Count > 0) continue;

                    // Row 0 of aValue is the center and rows 1..n are the element's nodes. For
                    // example, a 4-node element gives dataCount 5 and reads aValue rows 0 to 4.
                    dataCount = elem.aNodeK.Count + 1;
                    for (int node = 0; node < dataCount; ++node)
                    {
                        // Applies the dialog flags. Row 0 is dropped without the center flag, and
                        // every later row is dropped without the node flag.
                        if (node == 0 && hasCenterResult == false) continue;
                        if (node > 0 && hasNodeResult == false) continue;

                        string nodeLabel = string.Empty;
                        if (node == 0)
                        {
                            nodeLabel = "Center";
                            // The center position is the plain average of the element's node x and
                            // z values. For example, nodes at (0,0), (2,0), (2,2) and (0,2) give
                            // (1,1). GetNode overwrites pVertex on each pass, so the averages
                            // replace its x and z only after the loop.
                            double xx = 0, zz = 0;
                            foreach (uint node_i in elem.aNodeK)
                            {
                                post.meshAdapter.GetNode(node_i, pVertex);
                                xx += pVertex.x;
                                zz += pVertex.z;
                            }
                            pVertex.x = xx / elem.aNodeK.Count;
                            pVertex.z = zz / elem.aNodeK.Count;
                        }
                        else
                        {
                            // Row index node maps to aNodeK[node - 1], because row 0 is taken by
                            // the center.
                            post.meshAdapter.GetNode(elem.aNodeK[node - 1], pVertex);
                            nodeLabel = elem.aNodeK[node - 1].ToString();
                        }

                        // The values follow the schema's column order: element key, x, z, point
                        // label, plKey in the step column, then the four safety factor values.
                        this.AddRow(new object[]{
                            listElem[i], pVertex.x, pVertex.z, nodeLabel, plKey, elemstr.aValue[node, 0], elemstr.aValue[node, 1]
                            , elemstr.aValue[node, 2], elemstr.aValue[node, 3]
                        });
                    }
                }
            }
        }
    }

    /// <summary>
    /// Fills the High safety factor table for elements that have at least one aInfoK entry.
    /// </summary>
    public class SafetyFactorTableHighCtrl : PostInnerElemTableCtrl
    {
        public SafetyFactorTableHighCtrl(PostTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
        }

        /// <summary>
        /// Same flow as the Low control's GetTableData. The difference is that each element also
        /// contributes one row per aInfoK entry after its nodes.
        /// </summary>
        protected override void GetTableData()
        {
            uint upfKey = ActiveDialog.SelectedPOKey;
            uint[] plKeys = ActiveDialog.SelectedPLKeys;
            uint[] intNodes = ActiveDialog.SelectedNodeFlags;
            List<uint> elemKeys = ActiveDialog.SelectedIDKeys;

            bool hasCenterResult = intNodes.Contains<uint>(0);
            bool hasNodeResult = intNodes.Contains<uint>(1);

            DBAdapter post = DBAdapter.GetDocPoint();

            List<uint> listElem = new List<uint>();
            List<T_PLSTRN_SAFE_HO_CS> stlData = new List<T_PLSTRN_SAFE_HO_CS>();
            T_PLSIF_CS plsif = new T_PLSIF_CS();

            foreach (uint plKey in plKeys)
            {
                post.postAdapter.GetPLsif(plKey, plsif);

                int nSelectedData = post.postAdapter.GetPlstrnSafeByEntityK(plKey, elemKeys, listElem, stlData);
                if (nSelectedData == 0) continue;

                int dataCount = T_PLSTRN_SAFE_HO_CS.nDataCount;

                T_ELEM_CS elem = new T_ELEM_CS();
                T_NODE_CS pVertex = new T_NODE_CS();

                for (int i = 0; i < nSelectedData; ++i)
                {
                    T_PLSTRN_SAFE_HO_CS elemstr = stlData[i];
                    post.meshAdapter.GetElem(listElem[i], elem);

                    // Elements with no aInfoK entries belong to the Low table and are skipped
                    // here.
                    if (elem.aInfoK.Count < 1) continue;

                    int numNodes = elem.aNodeK.Count;
                    // Rows are the center, then each aNodeK entry, then each aInfoK entry. For
                    // example, 4 nodes and 4 aInfoK entries give dataCount 9.
                    dataCount = numNodes + elem.aInfoK.Count + 1;

                    for (int node = 0; node < dataCount; ++node)
                    {
                        if (node == 0 && hasCenterResult == false) continue;
                        if (node > 0 && hasNodeResult == false) continue;

                        string nodeLabel = string.Empty;
                        if (node == 0)
                        {
                            nodeLabel = "Center";
                            double xx = 0, zz = 0;
                            foreach (uint node_i in elem.aNodeK)
                            {
                                post.meshAdapter.GetNode(node_i, pVertex);
                                xx += pVertex.x;
                                zz += pVertex.z;
                            }

                            // The center average uses only aNodeK positions. aInfoK points do not
                            // shift it.
                            pVertex.x = xx / elem.aNodeK.Count;
                            pVertex.z = zz / elem.aNodeK.Count;
                        }
                        else if (node <= numNodes)
                        {
                            post.meshAdapter.GetNode(elem.aNodeK[node - 1], pVertex);
                            nodeLabel = elem.aNodeK[node - 1].ToString();
                        }
                        else
                        {
                            // Rows past numNodes index into aInfoK. With numNodes = 4, row 5 reads
                            // aInfoK[0] and row 8 reads aInfoK[3].
                            post.meshAdapter.GetNode(elem.aInfoK[node - numNodes - 1], pVertex);
                            nodeLabel = elem.aInfoK[node - numNodes - 1].ToString();
                        }

                        // Same column layout as the Low rows. The extra aInfoK points appear as
                        // additional rows labelled with their own keys.
                        this.AddRow(new object[]{
                            listElem[i], pVertex.x, pVertex.z, nodeLabel, plKey, elemstr.aValue[node, 0], elemstr.aValue[node, 1]
                            , elemstr.aValue[node, 2], elemstr.aValue[node, 3]
                        });
                    }
                }
            }
        }
    }
    #endregion

    /// <summary>
    /// viscoplastic strain
    /// </summary>
    #region ViscoplasticStrain
    public class ViscoplasticStrainTableSchema : PostParentElemTableSchema
    {
        /// <summary>
        /// Table name. The constructor also derives CommandName from it.
        /// </summary>
        public const string NAME = "ViscoplasticStrainTable";

        #region Singleton
        /// <summary>
        /// Holds the one shared schema instance. GetInstance creates it on first use.
        /// </summary>
        private static ViscoplasticStrainTableSchema _instance = null;

        /// <summary>
        /// Creates the schema on the first call and returns that same object on every later call.
        /// </summary>
        public static ViscoplasticStrainTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new ViscoplasticStrainTableSchema();
            }
            return _instance;
        }
        #endregion Singleton

        /// <summary>
        /// Private, so outside code obtains the schema through GetInstance. Clone is the only other
        /// code shown that creates one.
        /// </summary>
        private ViscoplasticStrainTableSchema()
        {
            this.ElemType = T_ELEM_CS._D_ELEM_TYPE_2D;
            this.DisplayName = TM._LS("IDS_TB_VISCOPLASTICSTRAIN_TABLE");
            this.Name = NAME;

            // The command name is the upper-cased table name, "VISCOPLASTICSTRAINTABLE".
            this.CommandName = this.Name.ToUpper();
            // Inner tables in display order, Low first and then High. Each one receives this
            // schema as its parent.
            this.InnerTableSchema = new PostInnerTableSchema[]{
                new ViscoplasticStrainLowTableSchema(this),
                new ViscoplasticStrainHighTableSchema(this)
            };
            this.Icon = null;
            this.ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_VISCO_PLASTICSTRAIN;
        }

        /// <summary>
        /// Returns a new object built by the private constructor, not the cached singleton.
        /// </summary>
        public override object Clone()
        {
            ViscoplasticStrainTableSchema copy = new ViscoplasticStrainTableSchema();

            return copy;
        }

        /// <summary>
        /// Re-applies the localized table title after the base language update.
        /// </summary>
        public override void LangUpdate()
        {
            base.LangUpdate();

            this.DisplayName = TM._LS("IDS_TB_VISCOPLASTICSTRAIN_TABLE");
        }

        /// <summary>
        /// The parent's frozen group holds only the node column.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            return new PostColumnSchema[]{
                new PostNodeColumnSchema(true, true)
            };
        }

        /// <summary>
        /// The parent's scrolling group holds only the step column. The strain value columns are
        /// defined on the inner schemas.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            return new PostColumnSchema[]{
                    new PostStepColumnSchema()
                };
        }
    }

    /// <summary>
    /// Low inner schema for viscoplastic strain. ViscoplasticStrainTableLowCtrl fills it with
    /// elements that have no aInfoK entries.
    /// </summary>
    public class ViscoplasticStrainLowTableSchema : PostInnerElemTableSchema
    {
        public const string NAME = "Low";

        /// <summary>
        /// Sets the Low label and name, and passes the parent on to the base.
        /// </summary>
        public ViscoplasticStrainLowTableSchema(PostTableSchema parent)
            : base(parent)
        {
            this.DisplayName = TM._LS("IDS_TB_LOW_ELEMENT");
            this.Name = NAME;
        }

        /// <summary>
        /// Returns a new Low schema under the same parent.
        /// </summary>
        public override object Clone()
        {
            ViscoplasticStrainLowTableSchema copy = new ViscoplasticStrainLowTableSchema(this.Parent);

            return copy;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();

            this.DisplayName = TM._LS("IDS_TB_LOW_ELEMENT");
        }

        /// <summary>
        /// Three base frozen columns followed by the node column, the same as the safety factor
        /// inner tables.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            var inCols = base.GetColumnsInFreeze();
            return new PostColumnSchema[]{
                inCols[0], inCols[1], inCols[2],
                    new PostNodeColumnSchema(true,true)
            };
        }

        /// <summary>
        /// Seven strain columns after the step column. The control fills them from aValue columns
        /// 0, 2, 3, 4, 5, 6 and 16, in that order.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            PostColumnSchema[] cols = new PostColumnSchema[]{
                    new PostStepColumnSchema(),
                    new PostDataColumnSchema("VPEXX", typeof(double), UPFOutputComp.UPF_R_PLSTRN_VPSTRN_EL2D_VPEXX),
                    new PostDataColumnSchema("VPEZZ", typeof(double), UPFOutputComp.UPF_R_PLSTRN_VPSTRN_EL2D_VPEZZ),
                    new PostDataColumnSchema("VPEXZ", typeof(double), UPFOutputComp.UPF_R_PLSTRN_VPSTRN_EL2D_VPEXZ),
                    new PostDataColumnSchema("VPE1", typeof(double), UPFOutputComp.UPF_R_PLSTRN_VPSTRN_EL2D_VPE1),
                    new PostDataColumnSchema("VPE2", typeof(double), UPFOutputComp.UPF_R_PLSTRN_VPSTRN_EL2D_VPE2),
                    new PostDataColumnSchema("VPE3", typeof(double), UPFOutputComp.UPF_R_PLSTRN_VPSTRN_EL2D_VPE3),
                    new PostDataColumnSchema("Equiv.VPE", typeof(double), UPFOutputComp.UPF_R_PLSTRN_VPSTRN_EL2D_EVPE),
                };

            return cols;
        }

    }

    /// <summary>
    /// Has the same columns as the Low viscoplastic schema. Its rows come from elements that have
    /// aInfoK entries.
    /// </summary>
    public class ViscoplasticStrainHighTableSchema : PostInnerElemTableSchema
    {
        public const string NAME = "High";

        /// <summary>
        /// Sets the High label and name, and passes the parent on to the base.
        /// </summary>
        public ViscoplasticStrainHighTableSchema(PostTableSchema parent)
            : base(parent)
        {
            this.DisplayName = TM._LS("IDS_TB_HIGH_ELEMENT");
            this.Name = NAME;
        }

        /// <summary>
        /// Returns a new High schema under the same parent.
        /// </summary>
        public override object Clone()
        {
            ViscoplasticStrainHighTableSchema copy = new ViscoplasticStrainHighTableSchema(this.Parent);

            return copy;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();

            this.DisplayName = TM._LS("IDS_TB_HIGH_ELEMENT");
        }

        /// <summary>
        /// Same frozen layout as the Low variant.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            var inCols = base.GetColumnsInFreeze();
            return new PostColumnSchema[]{
                inCols[0], inCols[1], inCols[2],
                new PostNodeColumnSchema(true,true)
            };
        }

        /// <summary>
        /// Same seven strain columns as the Low variant, so both inner tables share one row layout.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            PostColumnSchema[] cols = new PostColumnSchema[]{
                new PostStepColumnSchema(),
                new PostDataColumnSchema("VPEXX", typeof(double), UPFOutputComp.UPF_R_PLSTRN_VPSTRN_EL2D_VPEXX),
                new PostDataColumnSchema("VPEZZ", typeof(double), UPFOutputComp.UPF_R_PLSTRN_VPSTRN_EL2D_VPEZZ),
                new PostDataColumnSchema("VPEXZ", typeof(double), UPFOutputComp.UPF_R_PLSTRN_VPSTRN_EL2D_VPEXZ),
                new PostDataColumnSchema("VPE1", typeof(double), UPFOutputComp.UPF_R_PLSTRN_VPSTRN_EL2D_VPE1),
                new PostDataColumnSchema("VPE2", typeof(double), UPFOutputComp.UPF_R_PLSTRN_VPSTRN_EL2D_VPE2),
                new PostDataColumnSchema("VPE3", typeof(double), UPFOutputComp.UPF_R_PLSTRN_VPSTRN_EL2D_VPE3),
                new PostDataColumnSchema("Equiv.VPE", typeof(double), UPFOutputComp.UPF_R_PLSTRN_VPSTRN_EL2D_EVPE),
            };

            return cols;
        }
    }

    /// <summary>
    /// Parent control for the viscoplastic inner tables. All of its behaviour comes from
    /// PostParentElemTableCtrl.
    /// </summary>
    public class ViscoplasticStrainTableCtrl : PostParentElemTableCtrl
    {
        public ViscoplasticStrainTableCtrl(PostTableSchema schema, BCGSoft.Controls.TabStrip.TabControlEx tabControl)
            : base(schema, tabControl)
        {
        }
    }

    /// <summary>
    /// Fills the Low viscoplastic strain table for elements whose aInfoK list is empty.
    /// </summary>
    public class ViscoplasticStrainTableLowCtrl : PostInnerElemTableCtrl
    {
        public ViscoplasticStrainTableLowCtrl(PostTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
        }

        /// <summary>
        /// Follows the same selection, filtering and center-averaging steps as
        /// SafetyFactorTableLowCtrl. Only the adapter query and the value columns differ.
        /// </summary>
        protected override void GetTableData()
        {
            uint upfKey = ActiveDialog.SelectedPOKey;
            uint[] plKeys = ActiveDialog.SelectedPLKeys;
            uint[] intNodes = ActiveDialog.SelectedNodeFlags;
            List<uint> elemKeys = ActiveDialog.SelectedIDKeys;

            bool hasCenterResult = intNodes.Contains<uint>(0);
            bool hasNodeResult = intNodes.Contains<uint>(1);

            DBAdapter post = DBAdapter.GetDocPoint();

            List<uint> listElem = new List<uint>();
            List<T_PLSTRN_VPSTRN_CS> stlData = new List<T_PLSTRN_VPSTRN_CS>();
            T_PLSIF_CS plsif = new T_PLSIF_CS();

            foreach (uint plKey in plKeys)
            {
                post.postAdapter.GetPLsif(plKey, plsif);

                // Fills listElem and stlData in parallel for this plKey and returns how many
                // entries to read.
                int nSelectedData = post.postAdapter.GetPlstrnVPstrnByEntityK(plKey, elemKeys, listElem, stlData);
                if (nSelectedData == 0) continue;

                int dataCount = T_PLSTRN_VPSTRN_CS.nDataCount;

                T_ELEM_CS elem = new T_ELEM_CS();
                T_NODE_CS pVertex = new T_NODE_CS();

                for (int i = 0; i < nSelectedData; ++i)
                {
                    T_PLSTRN_VPSTRN_CS elemstr = stlData[i];
                    post.meshAdapter.GetElem(listElem[i], elem);

                    // Elements that have aInfoK entries are left to the High viscoplastic table.
                    if (elem.aInfoK.Count > 0) continue;

                    // One center row plus one row per node. For example, a 3-node element gives
                    // rows 0 to 3.
                    dataCount = elem.aNodeK.Count + 1;
                    for (int node = 0; node < dataCount; ++node)
                    {
                        if (node == 0 && hasCenterResult == false) continue;
                        if (node > 0 && hasNodeResult == false) continue;

                        string nodeLabel = string.Empty;
                        if (node == 0)
                        {
                            nodeLabel = "Center";
                            double xx = 0, zz = 0;
                            foreach (uint node_i in elem.aNodeK)
                            {
                                post.meshAdapter.GetNode(node_i, pVertex);
                                xx += pVertex.x;
                                zz += pVertex.z;
                            }
                            pVertex.x = xx / elem.aNodeK.Count;
                            pVertex.z = zz / elem.aNodeK.Count;
                        }
                        else
                        {
                            post.meshAdapter.GetNode(elem.aNodeK[node - 1], pVertex);
                            nodeLabel = elem.aNodeK[node - 1].ToString();
                        }

                        // Picks seven of the record's value columns for the seven strain columns:
                        // 0, 2, 3, 4, 5, 6 and 16. Columns 1 and 7 to 15 are not shown.
                        this.AddRow(new object[]{
                            listElem[i], pVertex.x, pVertex.z, nodeLabel,plKey, elemstr.aValue[node, 0], elemstr.aValue[node, 2],
                            elemstr.aValue[node, 3], elemstr.aValue[node, 4], elemstr.aValue[node, 5], elemstr.aValue[node, 6]
                            , elemstr.aValue[node, 16]
                        });
                    }
                }
            }
        }
    }

    /// <summary>
    /// Fills the High viscoplastic strain table for elements that have at least one aInfoK entry.
    /// </summary>
    public class ViscoplasticStrainTableHighCtrl : PostInnerElemTableCtrl
    {
        public ViscoplasticStrainTableHighCtrl(PostTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
        }

        /// <summary>
        /// Same flow as the Low viscoplastic control, with extra rows for each aInfoK point after
        /// the node rows.
        /// </summary>
        protected override void GetTableData()
        {
            uint upfKey = ActiveDialog.SelectedPOKey;
            uint[] plKeys = ActiveDialog.SelectedPLKeys;
            uint[] intNodes = ActiveDialog.SelectedNodeFlags;
            List<uint> elemKeys = ActiveDialog.SelectedIDKeys;
            bool hasCenterResult = intNodes.Contains<uint>(0);
            bool hasNodeResult = intNodes.Contains<uint>(1);

            DBAdapter post = DBAdapter.GetDocPoint();

            List<uint> listElem = new List<uint>();
            List<T_PLSTRN_VPSTRN_HO_CS> stlData = new List<T_PLSTRN_VPSTRN_HO_CS>();
            T_PLSIF_CS plsif = new T_PLSIF_CS();

            foreach (uint plKey in plKeys)
            {
                post.postAdapter.GetPLsif(plKey, plsif);

                int nSelectedData = post.postAdapter.GetPlstrnVPstrnByEntityK(plKey, elemKeys, listElem, stlData);
                if (nSelectedData == 0) continue;

                int dataCount = T_PLSTRN_VPSTRN_HO_CS.nDataCount;

                T_ELEM_CS elem = new T_ELEM_CS();
                T_NODE_CS pVertex = new T_NODE_CS();

                for (int i = 0; i < nSelectedData; ++i)
                {
                    T_PLSTRN_VPSTRN_HO_CS elemstr = stlData[i];
                    post.meshAdapter.GetElem(listElem[i], elem);

                    // Elements with no aInfoK entries are skipped, since the Low table covers
                    // them.
                    if (elem.aInfoK.Count < 1) continue;

                    int numNodes = elem.aNodeK.Count;
                    // For example, an element with 8 nodes and 1 aInfoK entry gives dataCount 10.
                    // Row 9 then reads aInfoK[0].
                    dataCount = numNodes + elem.aInfoK.Count + 1;

                    for (int node = 0; node < dataCount; ++node)
                    {
                        if (node == 0 && hasCenterResult == false) continue;
                        if (node > 0 && hasNodeResult == false) continue;

                        string nodeLabel = string.Empty;
                        if (node == 0)
                        {
                            nodeLabel = "Center";
                            double xx = 0, zz = 0;
                            foreach (uint node_i in elem.aNodeK)
                            {
                                post.meshAdapter.GetNode(node_i, pVertex);
                                xx += pVertex.x;
                                zz += pVertex.z;
                            }

                            // The center position averages only aNodeK positions, not aInfoK
                            // points.
                            pVertex.x = xx / elem.aNodeK.Count;
                            pVertex.z = zz / elem.aNodeK.Count;
                        }
                        else if (node <= numNodes)
                        {
                            post.meshAdapter.GetNode(elem.aNodeK[node - 1], pVertex);
                            nodeLabel = elem.aNodeK[node - 1].ToString();
                        }
                        else
                        {
                            // node - numNodes - 1 turns the row index into a 0-based aInfoK index.
                            post.meshAdapter.GetNode(elem.aInfoK[node - numNodes - 1], pVertex);
                            nodeLabel = elem.aInfoK[node - numNodes - 1].ToString();
                        }

                        // Uses the same value-column picks as the Low control, so the rows line up
                        // with the shared seven-column schema.
                        this.AddRow(new object[]{
                            listElem[i], pVertex.x, pVertex.z, nodeLabel, plKey, elemstr.aValue[node, 0], elemstr.aValue[node, 2],
                            elemstr.aValue[node, 3], elemstr.aValue[node, 4], elemstr.aValue[node, 5], elemstr.aValue[node, 6]
                            , elemstr.aValue[node, 16]
                        });
                    }
                }
            }
        }
    }
    #endregion

    #region Joint ElementTable
    /// <summary>
    /// LIQCA 1D Stress_Joint
    /// </summary>
    #region LIQCA 1D Stress_Joint
    public class LIQCAStressJnsprTableSchema : PostElemTableSchema
    {
        /// <summary>
        /// Table name. CommandName is derived from it.
        /// </summary>
        public const string NAME = "LIQCAStressJnsprTable";

        #region Singleton
        /// <summary>
        /// Cached schema instance shared by every caller of GetInstance.
        /// </summary>
        private static LIQCAStressJnsprTableSchema _instance = null;

        /// <summary>
        /// Creates the schema on the first call and returns that same object afterwards.
        /// </summary>
        public static LIQCAStressJnsprTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new LIQCAStressJnsprTableSchema();
            }
            return _instance;
        }
        #endregion Singleton

        /// <summary>
        /// Private constructor. It binds this schema to the joint element type and the matching
        /// result group.
        /// </summary>
        private LIQCAStressJnsprTableSchema()
        {
            this.ElemType = T_ELEM_CS._D_ELEM_TYPE_1D_LIQC_JOINT_NSPR;
            this.DisplayName = TM._LS("IDS_TB_STRS_JOIN_TABLE");
            this.Name = NAME;

            this.CommandName = this.Name.ToUpper();
            this.Icon = null;
            this.ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_LIQCA_STRESS_JNSPR;
        }

        /// <summary>
        /// Builds a separate new instance through the private constructor.
        /// </summary>
        public override object Clone()
        {
            LIQCAStressJnsprTableSchema copy = new LIQCAStressJnsprTableSchema();

            return copy;
        }

        /// <summary>
        /// Refreshes the localized title after the base language update.
        /// </summary>
        public override void LangUpdate()
        {
            base.LangUpdate();

            this.DisplayName = TM._LS("IDS_TB_STRS_JOIN_TABLE");
        }

        /// <summary>
        /// Three base frozen columns followed by a part column built with the argument 2. The
        /// control looks this part column up by name to decide which rows to show.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            var inCols = base.GetColumnsInFreeze();
            return new PostColumnSchema[]{
                inCols[0], inCols[1], inCols[2],
                    new PostPartColumnSchema(2)
            };
        }

        /// <summary>
        /// Step column, a Time column formatted with five decimals, then the normal and shear
        /// stress values.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            PostColumnSchema[] cols = new PostColumnSchema[]{
                    new PostStepColumnSchema(),
                    new PostColumnSchema( "Time", TM._LS("IDS_TIME") , typeof( double ), ".00000" ),
                    new PostDataColumnSchema("Normal Stress", typeof(double), UPFOutputComp.UPF_R_LIQCA_STRS_JNSPR_EL1D_NRML_STRS),
                    new PostDataColumnSchema("Shear Stress", typeof(double), UPFOutputComp.UPF_R_LIQCA_STRS_JNSPR_EL1D_SHER_STRS),                    
                };

            return cols;
        }
    }

    /// <summary>
    /// Fills the joint stress table with one row per selected part of each element, without a
    /// center row.
    /// </summary>
    public class LIQCAStressJnsprTableCtrl : PostElemTableCtrl
    {
        public LIQCAStressJnsprTableCtrl(PostTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
        }

        /// <summary>
        /// For each selected plKey, reads the time value and the joint stress records. It then adds
        /// a row for every selected part index of every returned element.
        /// </summary>
        protected override void GetTableData()
        {
            uint upfKey = ActiveDialog.SelectedPOKey;
            uint[] plKeys = ActiveDialog.SelectedPLKeys;
            uint[] nodePartNumbers = ActiveDialog.SelectedPartNumbers;
            List<uint> elemKeys = ActiveDialog.SelectedIDKeys;

            // Gets the part column from the schema by its name. The cast yields null if that
            // column is not a PostPartColumnSchema.
            PostPartColumnSchema partSchema = _schema[PostPartColumnSchema.NameSC] as PostPartColumnSchema;
            // selectedNodePart and nodePartID are indexed by the same row index as elem.aNodeK and
            // aValue in the loop below.
            bool[] selectedNodePart = partSchema.GetSelectedPartArray(nodePartNumbers);
            uint[] nodePartID = partSchema.GetPartIDArray();


            DBAdapter post = DBAdapter.GetDocPoint();

            List<uint> listElem = new List<uint>();
            List<T_LIQCA_STRS_JNSPR_CS> stlData = new List<T_LIQCA_STRS_JNSPR_CS>();
            T_PLSIF_CS plsif = new T_PLSIF_CS();

            foreach (uint plKey in plKeys)
            {
                post.postAdapter.GetPLsif(plKey, plsif);
                // Rounds the time to 8 decimals before it goes into the Time column. For example,
                // 0.123456789 becomes 0.12345679.
                plsif.dSetValue = System.Math.Round(plsif.dSetValue, 8);

                // Fills the parallel lists for this plKey and returns the number of records to
                // read.
                int nSelectedData = post.postAdapter.GetLiqcaStrsJnsprByEntityK(plKey, elemKeys, listElem, stlData);
                if (nSelectedData == 0) continue;

                int dataCount = T_LIQCA_STRS_JNSPR_CS.nDataCount;

                T_ELEM_CS elem = new T_ELEM_CS();
                T_NODE_CS pVertex = new T_NODE_CS();

                for (int i = 0; i < nSelectedData; ++i)
                {
                    T_LIQCA_STRS_JNSPR_CS elemstr = stlData[i];

                    post.meshAdapter.GetElem(listElem[i], elem);

                    // Loops over the record's fixed data count. Row index node picks the node key,
                    // the part flag, the part ID and the aValue row together.
                    for (int node = 0; node < dataCount; ++node)
                    {
                        // Parts the dialog did not select produce no row.
                        if (selectedNodePart[node] == false) continue;

                        uint nodePart = nodePartID[node];
                        // The row's coordinates are taken directly from the node at this index. No
                        // averaging is involved.
                        post.meshAdapter.GetNode(elem.aNodeK[node], pVertex);

                        // The values follow the schema order: element key, x, z, part ID, plKey,
                        // rounded time, normal stress, shear stress.
                        this.AddRow(new object[]{
                            listElem[i], pVertex.x, pVertex.z, nodePart, plKey, plsif.dSetValue, elemstr.aValue[node,0],
                            elemstr.aValue[node,1]
                        });
                    }
                }
            }
        }
    }
    #endregion

    /// <summary>
    /// FLIP 1D Stress_Jont
    /// </summary>
    #region FLIP 1D Stress_Joint
    public class FLIPStressJointTableSchema : PostElemTableSchema
    {
        /// <summary>
        /// Table name. CommandName is derived from it.
        /// </summary>
        public const string NAME = "FLIPStressJointTable";

        #region Singleton
        /// <summary>
        /// Cached schema instance returned by GetInstance.
        /// </summary>
        private static FLIPStressJointTableSchema _instance = null;

        /// <summary>
        /// Creates the schema on the first call and returns that same object afterwards.
        /// </summary>
        public static FLIPStressJointTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new FLIPStressJointTableSchema();
            }
            return _instance;
        }
        #endregion Singleton

        /// <summary>
        /// Binds the schema to the FLIP joint element type and its result group, and reuses the
        /// same localized title as the LIQCA joint table.
        /// </summary>
        private FLIPStressJointTableSchema()
        {
            this.ElemType = T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_JOINT;
            this.DisplayName = TM._LS("IDS_TB_STRS_JOIN_TABLE");
            this.Name = NAME;

            this.CommandName = this.Name.ToUpper();
            this.Icon = null;
            this.ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_FLIP_STRESS_JOINT;
        }

        /// <summary>
        /// Returns a new instance built by the private constructor.
        /// </summary>
        public override object Clone()
        {
            FLIPStressJointTableSchema copy = new FLIPStressJointTableSchema();

            return copy;
        }

        /// <summary>
        /// Refreshes the localized title after the base language update.
        /// </summary>
        public override void LangUpdate()
        {
            base.LangUpdate();

            this.DisplayName = TM._LS("IDS_TB_STRS_JOIN_TABLE");
        }

        /// <summary>
        /// Same frozen layout as the LIQCA joint table: three base columns followed by a part
        /// column built with 2.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            var inCols = base.GetColumnsInFreeze();
            return new PostColumnSchema[]{
                inCols[0], inCols[1], inCols[2],
                    new PostPartColumnSchema(2)
            };
        }

        /// <summary>
        /// Step, a Time column with five decimals, then four double result columns named S12, T12,
        /// S34 and T34.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            PostColumnSchema[] cols = new PostColumnSchema[]{
                    new PostStepColumnSchema(),
                    new PostColumnSchema( "Time", TM._LS("IDS_TIME") , typeof( double ), ".00000" ),
                    new PostDataColumnSchema("S12", typeof(double), UPFOutputComp.UPF_R_FLIP_1D_JOINT_RSLT_S12),
                    new PostDataColumnSchema("T12", typeof(double), UPFOutputComp.UPF_R_FLIP_1D_JOINT_RSLT_T12),
                    new PostDataColumnSchema("S34", typeof(double), UPFOutputComp.UPF_R_FLIP_1D_JOINT_RSLT_S34),
                    new PostDataColumnSchema("T34", typeof(double), UPFOutputComp.UPF_R_FLIP_1D_JOINT_RSLT_T34)
                };

            return cols;
        }
    }
    #endregion
    #endregion
}
