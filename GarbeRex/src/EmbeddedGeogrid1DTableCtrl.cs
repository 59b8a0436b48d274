/*
 * Builds the rows of the embedded geogrid 1D result table. GetTableData walks the selected step
 * keys and asks the post adapter for the result records of the selected element IDs in each step.
 * It then fetches each element and its end nodes from the mesh adapter and adds one row per
 * selected element end. The wanted ends come from the dialog's part numbers, tested against two
 * fixed values instead of a part column schema. No time value is written, which matches the
 * schema's column list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GTS2D_adp;
using gdbAdapter;
using BCGSoft.Controls.TabStrip;
using Syncfusion.Windows.Forms.Grid;
using MAF.UI.Forms.Grid;

namespace GarbeRex
{
    public class EmbeddedGeogrid1DTableCtrl : PostElemTableCtrl
    {
        public EmbeddedGeogrid1DTableCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
        }

        protected override void GetTableData()
        {
            uint selectedPOKey = _activeDialog.SelectedPOKey;
            uint[] selectedPLKeys = _activeDialog.SelectedPLKeys;
            uint[] selectedPartNumbers = _activeDialog.SelectedPartNumbers;
            var selectedIDKeys = _activeDialog.SelectedIDKeys;

            // Index j of this array matches result slot j below, so the slot count from
            // T_EG1D_CS.nDataCount has to stay within these two entries; e.g. selecting only part
            // 5 gives {false, true}, and only the second end yields rows.
            bool[] selectedPartArray = new bool[2] { selectedPartNumbers.Contains(0u),
                                                     selectedPartNumbers.Contains(5u) }; // 0 -> I, 5 - > J, ref. COMMONS.ResultGetParam.SelectedPartNumbers

            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
           
            System.Collections.Generic.List<uint> elemIDList = new System.Collections.Generic.List<uint>();            
            System.Collections.Generic.List<T_EG1D_CS> eg1dCSList = new System.Collections.Generic.List<T_EG1D_CS>();

			foreach(uint PLKey in selectedPLKeys)
			{
				T_PLSIF_CS plSIF = new T_PLSIF_CS();
				dbAdapter.postAdapter.GetPLsif(PLKey, plSIF);
            
            	// Fills elemIDList and eg1dCSList side by side, so entry i of each list describes
            	// the same element, and the returned count bounds the loop below.
            	int eg1dCount = dbAdapter.postAdapter.GetEg1dByEntityK(PLKey, selectedIDKeys, 
            	                                                       elemIDList, eg1dCSList);
	           
	            if (eg1dCount == 0)
	                continue;

	            int dataCount = T_EG1D_CS.nDataCount;

                for (int i = 0; i < eg1dCount; i++)
                {
					T_EG1D_CS eg1dData = eg1dCSList[i];

                    T_ELEM_CS elemData = new T_ELEM_CS();
                    dbAdapter.meshAdapter.GetElem(elemIDList[i], elemData);

                    for (int j = 0; j < dataCount; j++)
                    {
                        if( selectedPartArray[j] == false )
                            continue;

                        // Reuses the same values that were tested when building selectedPartArray,
                        // so a row shows the part number the user picked.
                        uint partID = 0;
                        if (j == 0)
                        {
                            partID = 0; // I끝
                        }
                        else if (j == 1)
                        {
                            partID = 5; // J끝
                        }

                        T_NODE_CS nodeData = new T_NODE_CS();
                        dbAdapter.meshAdapter.GetNode(elemData.aNodeK[j], nodeData);

                        // Arguments must follow the schema's column order: ID, X, Z, part, step,
                        // then Sx, Ex and Nx, taken from components 0, 1 and 3 of slot j.
                        AddRow(elemIDList[i],                           // ID
                            nodeData.x, nodeData.z,                     // X, Z
                            partID,                                     // 부재번호
                            PLKey,                                      // 단계
                            eg1dData.aValue[j, 0],    // Sx
                            eg1dData.aValue[j, 1],    // Ex
                            eg1dData.aValue[j, 3]     // Nx                            
                            );
                    }
                }
            }
        }
    }
}
