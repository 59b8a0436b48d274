/*
 * Builds the rows of the geogrid 1D result table. For each selected step it reads that step's info
 * record and the geogrid results of the selected element IDs. For every result record it fetches
 * the element and the node of each selected end, then adds one row. Unlike the embedded variant,
 * the selected ends and their part numbers come from the table's part column schema, and each row
 * also carries the step's time value.
 */
using System;
using System.Collections.Generic;
using GTS2D_adp;
using gdbAdapter;
using BCGSoft.Controls.TabStrip;
using Syncfusion.Windows.Forms.Grid;
using MAF.UI.Forms.Grid;

namespace GarbeRex
{
    public class Geogrid1DTableCtrl : PostElemTableCtrl
    {
        public Geogrid1DTableCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
        }

        protected override void GetTableData()
        {
            uint selectedPOKey = _activeDialog.SelectedPOKey;
            uint[] selectedPLKeys = _activeDialog.SelectedPLKeys;
            uint[] selectedPartNumbers = _activeDialog.SelectedPartNumbers;
            var selectedIDKeys = _activeDialog.SelectedIDKeys;

            // 절점 번호 저장
            PostPartColumnSchema part = _schema[PostPartColumnSchema.NameSC] as PostPartColumnSchema;
            // Both arrays from the part column are indexed by result slot, the same j that is used
            // for the element's node keys and for aValue below.
            bool[] selectedPartArray = part.GetSelectedPartArray(selectedPartNumbers);        // 각 절점이 선택되었는지 유무
            uint[] partIDArray = part.GetPartIDArray(); // 각 절점의 ID번호


            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
           
            System.Collections.Generic.List<uint> elemIDList = new System.Collections.Generic.List<uint>();            
            System.Collections.Generic.List<T_GG1D_CS> gg1dCSList = new System.Collections.Generic.List<T_GG1D_CS>();
			
			foreach(uint PLKey in selectedPLKeys)
			{
				T_PLSIF_CS plSIF = new T_PLSIF_CS();
				dbAdapter.postAdapter.GetPLsif(PLKey, plSIF);
                // Rounded to 8 decimals before display, so a value such as 0.30000000000000004
                // shows as 0.3 in the Time column.
                plSIF.dSetValue = Math.Round(plSIF.dSetValue, 8);// decimal point - including rounding
            
            	// Entries at the same index in elemIDList and gg1dCSList belong to the same
            	// element, and the returned count bounds the loop.
            	int gg1dCount = dbAdapter.postAdapter.GetGg1dByEntityK(PLKey, selectedIDKeys, 
            	                                                       elemIDList, gg1dCSList);            	                                                       
	           
	            if (gg1dCount == 0)
	                continue;

	            int dataCount = T_GG1D_CS.nDataCount;

                for (int i = 0; i < gg1dCount; i++)
                {
					T_GG1D_CS gg1dData = gg1dCSList[i];

                    T_ELEM_CS elemData = new T_ELEM_CS();
                    dbAdapter.meshAdapter.GetElem(elemIDList[i], elemData);

                    for (int j = 0; j < dataCount; j++)
                    {
                        if( selectedPartArray[j] == false )
                            continue;

                        uint partID = partIDArray[j];

                        T_NODE_CS nodeData = new T_NODE_CS();
                        dbAdapter.meshAdapter.GetNode(elemData.aNodeK[j], nodeData);

                        // Values must come in the schema's column order, with time placed between
                        // step and Sx; Sx, Ex and Nx are components 0, 1 and 3 of slot j.
                        AddRow(elemIDList[i],                           // ID
                            nodeData.x, nodeData.z,                     // X, Z
                            partID,                                     // 부재번호
                            PLKey,                                      // 단계
                            plSIF.dSetValue,                            // 시간    
                            gg1dData.aValue[j, 0],    // Sx
                            gg1dData.aValue[j, 1],    // Ex
                            gg1dData.aValue[j, 3]     // Nx                            
                            );
                    }
                }
            }
        }
    }
}
