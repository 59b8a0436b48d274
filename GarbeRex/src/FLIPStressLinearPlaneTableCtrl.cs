/*
 * Fills the FLIP plane-stress result grid with one row per returned element for each selected
 * result step, then drops columns to suit the solver version. The step keys, node flags and
 * element keys come from the active dialog. The database adapter's post side returns element keys
 * and result records, and its mesh side supplies element and node coordinates. One set-info
 * object, one element object and one node object are reused as fill-in buffers through all the
 * loops. Each row sits at the element's centroid, and rows are added only when node flag 0 is
 * selected.
 */
using System.Collections.Generic;
using System.Linq;
using gdbAdapter;
using MAF.UI.Forms.Grid;

namespace GarbeRex
{
    public class FLIPStressLinearPlaneTableCtrl : PostElemTableCtrl
    {
        public FLIPStressLinearPlaneTableCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
        }

        protected override void GetTableData()
        {
            double activeStep = ActiveDialog.SelectedPOKey;
            uint[] setKeys = ActiveDialog.SelectedPLKeys;
            uint[] nodeFlags = ActiveDialog.SelectedNodeFlags;
            List<uint> elemList = ActiveDialog.SelectedIDKeys;

            // Flag 0 selects the centroid row, and no other flag is handled here. Without flag 0
            // the loops still run but add no rows.
            bool has0 = nodeFlags.Contains(0u);

            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();


            List<uint> returnElementIDList = new List<uint>();
            List<T_FLIP_STRS_PLAN_CS> returnResultData = new List<T_FLIP_STRS_PLAN_CS>();

            T_PLSIF_CS setInfo = new T_PLSIF_CS();
            T_ELEM_CS element = new T_ELEM_CS();
          
            T_NODE_CS node = new T_NODE_CS();

            // The solver version is read once before the loops and is used only at the end, to
            // choose which columns are removed.
            uint solverVer = db.postAdapter.GetFlipSolverVersion();

            foreach (uint setKey in setKeys)
            {
                db.postAdapter.GetPLsif(setKey, setInfo);
                // The step time is rounded to 8 decimal places before it goes into every row of
                // this step. For example, 0.123456789 becomes 0.12345679.
                setInfo.dSetValue = System.Math.Round(setInfo.dSetValue, 8);

                // The returned count is taken as the number of matched records. Entry i of the
                // element-key list pairs with entry i of the result list.
                int nodeSize = db.postAdapter.GetFlipStrsPlanByEntityK(setKey, elemList, returnElementIDList, returnResultData);

                if (nodeSize != 0)
                {
                    T_FLIP_STRS_PLAN_CS resultData;
                    
                    for (int i = 0; i < nodeSize; ++i)
                    {
                        resultData = returnResultData[i];
                        db.meshAdapter.GetElem(returnElementIDList[i], element);

                        if (has0)
                        {
                            string nodeID = string.Empty;
                            nodeID = "Center";
                            double temp_x = 0;
                            double temp_z = 0;
                            // The centroid is the plain mean of the element's node x and z values,
                            // and node y is not read. For example, nodes at (0,0), (2,0), (2,2)
                            // and (0,2) give (1,1).
                            foreach (uint j in element.aNodeK)
                            {
                                db.meshAdapter.GetNode(j, node);
                                temp_x += node.x;
                                temp_z += node.z;
                            }
                            // The shared node buffer is overwritten with the centroid, so after
                            // this it no longer holds any node read from the mesh.
                            node.x = temp_x / element.aNodeK.Count;
                            node.z = temp_z / element.aNodeK.Count;

                            // The cell order must match the schema's column order: element key, x,
                            // z, node label, step key, time, then the nine result values.
                            AddRow(new object[]
                                {
                                    returnElementIDList[i],
                                    node.x,
                                    node.z,
                                    nodeID,
                                    setKey,
                                    setInfo.dSetValue,
                                    resultData.aValue[0], // XX
                                    resultData.aValue[1], // ZZ
                                    resultData.aValue[2], // YY 
                                    resultData.aValue[3], // XZ
                                    resultData.aValue[4], // PWP
                                    resultData.aValue[5], // Deg
                                    resultData.aValue[6], // P1
                                    resultData.aValue[7], // P3
                                    resultData.aValue[8], // Max Shr Strs
                                });

                        }
                    }                   
                }
            }
            // Solver version 730 keeps the four FLIP columns and loses pore pressure. Any other
            // version keeps pore pressure and loses Deg, P1, P3 and Max Shr Strs. The early return
            // keeps the two branches exclusive, and both run after all rows are added.
            if (solverVer == 730)
            {
                _schema.RemoveColumn(_schema["PWP"]);
                return;
            }
            _schema.RemoveColumn(_schema["Deg"]);
            _schema.RemoveColumn(_schema["P1"]);
            _schema.RemoveColumn(_schema["P3"]);
            _schema.RemoveColumn(_schema["Max Shr Strs"]);
        }
    }
}
