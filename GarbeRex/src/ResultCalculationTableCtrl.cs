/*
 * Holds the grid controls for the result calculation table: a parent control, an abstract node
 * control base, and two node controls that fill their grids from the database. Each of the two
 * node controls reads the result key from the parent schema and the selected node keys from the
 * active dialog. It then asks the post adapter for the values on those nodes. For each node
 * returned, it looks up the node's coordinates and adds one row of key, x, z and the first value.
 */
using System.Collections.Generic;

using gdbAdapter;
using GTS2D_adp;

using BCGSoft.Controls.TabStrip;

namespace GarbeRex
{
    /// <summary>
    /// Description of ResultCalculationTableCtrl.
    /// </summary>
    public class ResultCalculationTableCtrl : PostParentTableCtrl
    {
        #region Constructors
        /// <summary>
        /// Adds nothing of its own; the schema and tab control go straight to PostParentTableCtrl.
        /// </summary>
        public ResultCalculationTableCtrl(PostTableSchema schema, TabControlEx tabControl)
            : base(schema, tabControl)
        {
        }
        #endregion
    }
    /// <summary>
    /// Description of PostInnerNodeTableCtrl.
    /// </summary>
    public abstract class PostInnerNodeTableCtrl : PostInnerTableCtrl
    {
        #region Constructors
        /// <summary>
        /// Adds no state; it only forwards the schema and grid component to PostInnerTableCtrl.
        /// </summary>
        public PostInnerNodeTableCtrl(PostTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
        }
        #endregion
    }
    /// <summary>
    /// Description of ResultCalculationTableNodeSymbCtrl.
    /// </summary>
    public class ResultCalculationTableNodeSymbCtrl : PostInnerNodeTableCtrl
    {
        #region Constructors
        public ResultCalculationTableNodeSymbCtrl(PostTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
        }
        #endregion

        #region Annotation inherited from PostInnerTableCtrl
        /// <summary>
        /// Rows are added only up to the count the post adapter returns. The adapter fills
        /// aDescribedMeshKey and atData in the same call, and both must hold at least that many
        /// entries.
        /// </summary>
        protected override void GetTableData()
        {
            // The result key comes from the parent schema, which sets it when a result is chosen.
            uint PVtifK = _schema.Parent.PVtifK;
            uint PostOptK = this.ActiveDialog.SelectedPOKey;
            List<uint> NodeKList = this.ActiveDialog.SelectedIDKeys;

            DBAdapter db = DBAdapter.GetDocPoint();

            #region Update Data of Described Mode
            List<uint> aDescribedMeshKey = new List<uint>();
            List<T_POST_VECT_ALL_CS> atData = new List<T_POST_VECT_ALL_CS>();
            int cnt = db.postAdapter.GetPostVectByEntityK(PVtifK, NodeKList, aDescribedMeshKey, atData);
            // One node object is reused; each GetNode call overwrites it before its row is added.
            T_NODE_CS data3 = new T_NODE_CS();
            for (int i = 0; i < cnt; i++)
            {
                T_POST_VECT_ALL_CS data = atData[i];
                db.meshAdapter.GetNode(aDescribedMeshKey[i], data3);
                // Only the x and z coordinates and the first entry of aValue go into the row.
                AddRow(aDescribedMeshKey[i], data3.x, data3.z, data.aValue[0]); 
            }
            #endregion
        }
        #endregion
    }
    /// <summary>
    /// Description of ResultCalculationTableNodePontCtrl.
    /// </summary>
    public class ResultCalculationTableNodePontCtrl : PostInnerNodeTableCtrl
    {
        #region Constructors
        public ResultCalculationTableNodePontCtrl(PostTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
        }
        #endregion

        #region Annotation inherited from PostInnerTableCtrl
        /// <summary>
        /// Follows the same steps as ResultCalculationTableNodeSymbCtrl.GetTableData.
        /// </summary>
        protected override void GetTableData()
        {
            uint PVtifK = _schema.Parent.PVtifK;
            uint PostOptK = this.ActiveDialog.SelectedPOKey;
            List<uint> NodeKList = this.ActiveDialog.SelectedIDKeys;

            DBAdapter db = DBAdapter.GetDocPoint();

            #region Update Data of Described Mode
            List<uint> aDescribedMeshKey = new List<uint>();
            List<T_POST_VECT_ALL_CS> atData = new List<T_POST_VECT_ALL_CS>();
            // The result key alone decides which values are read; the call matches the one in the
            // NodeSymb control.
            int cnt = db.postAdapter.GetPostVectByEntityK(PVtifK, NodeKList, aDescribedMeshKey, atData);
            T_NODE_CS data3 = new T_NODE_CS();
            for (int i = 0; i < cnt; i++)
            {
                T_POST_VECT_ALL_CS data = atData[i];
                db.meshAdapter.GetNode(aDescribedMeshKey[i], data3);
                // The row holds the node key, x, z and the first value, as in the NodeSymb
                // control.
                AddRow(aDescribedMeshKey[i], data3.x, data3.z, data.aValue[0]);
            }
            #endregion
        }
        #endregion
    }
}
