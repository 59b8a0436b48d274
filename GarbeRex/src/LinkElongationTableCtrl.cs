/*
 * Fills the link-elongation grid for 1D elastic-link elements, with one row per selected end of
 * each returned link for each selected step. Only part numbers 0 and 5 are recognized, and they
 * map to the link's first and second data points. Each row carries the end node's coordinates and
 * three of that point's result components. The set-info, element and node objects are reused
 * buffers that are filled by the adapter calls.
 */
using System.Collections.Generic;
using gdbAdapter;
using MAF.UI.Forms.Grid;
using System.Linq;

namespace GarbeRex
{
    public class LinkElongationTableCtrl : PostElemTableCtrl
    {
        public LinkElongationTableCtrl (PostTableSchema schema, NORBEVIAGridPostComponent table)
            : base (schema, table)
        {
        }
        protected override void GetTableData ()
        {
            double activeStep = _activeDialog.SelectedPOKey;
            uint[] setKeys = _activeDialog.SelectedPLKeys;
            uint[] partNumbers = _activeDialog.SelectedPartNumbers;
            List<uint> elemList = _activeDialog.SelectedIDKeys;

            // Slot 0 is selected when part 0 is chosen, and slot 1 when part 5 is chosen. For
            // example, selecting only 5 gives {false, true}, so only second-end rows appear.
            bool[] partArray = new bool[2];
            partArray[0] = partNumbers.Contains (0u);
            partArray[1] = partNumbers.Contains (5u);

            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint ();

            List<uint> returnElementIDList = new List<uint> ();
            List<T_LINK_ELGN_CS> returnResultData = new List<T_LINK_ELGN_CS> ();

            T_PLSIF_CS setInfo = new T_PLSIF_CS ();

            T_ELEM_CS element = new T_ELEM_CS ();
            T_NODE_CS node = new T_NODE_CS ();

            foreach (uint setKey in setKeys)
            {
                db.postAdapter.GetPLsif (setKey, setInfo);
                // The time is rounded to 8 decimals before being written into each row of this
                // step.
                setInfo.dSetValue = System.Math.Round (setInfo.dSetValue, 8);

                int nodeSize = db.postAdapter.GetLinkElgnByEntityK (setKey, elemList, returnElementIDList, returnResultData);

                if (nodeSize != 0)
                {
                    T_LINK_ELGN_CS resultData;
                    // This is the number of data points per record. Point j uses the element's
                    // j-th node for its coordinates.
                    int ndataSize = T_LINK_ELGN_CS.nDataCount;

                    for (int i = 0; i < nodeSize; ++i)
                    {
                        resultData = returnResultData[i];

                        db.meshAdapter.GetElem (returnElementIDList[i], element);

                        for(int j = 0; j < ndataSize; ++j)
                        {
                            // Check the part
                            if (!partArray[j]) continue;

                            // Point 0 reports part ID 0 and point 1 reports part ID 5, so each ID
                            // matches the flag that let the point through.
                            uint partID = 0;

                            if (j == 0)
                            {
                                partID = 0u;
                            }
                            else if (j == 1)
                            {
                                partID = 5u;
                            }

                            db.meshAdapter.GetNode (element.aNodeK[j], node);
                            // Only components 0, 2 and 4 of point j are shown, as X-displacement,
                            // Z-displacement and Y-rotation. This matches the three data columns
                            // of the schema.
                            AddRow (new object[]
                                {
                                    returnElementIDList[i],
                                    node.x,
                                    node.z,
                                    partID,
                                    setKey,
                                    setInfo.dSetValue,
                                    resultData.aValue[j, 0], // X-Displacement
                                    resultData.aValue[j, 2], // Z-Displacement
                                    resultData.aValue[j, 4], // Y-Rotation                           
                                });
                        }
                    }                   

                }
            }
        }
    }
}
