using GTS2D_adp;
using gdbAdapter;
using System.Collections.Generic;

namespace GarbeRex
{
    /// <summary>
    /// Fills the elastic link seepage table with one row per link per selected step.
    /// </summary>
    public class ElasticLinkSeepageTableCtrl : PostElemTableCtrl
    {
        public ElasticLinkSeepageTableCtrl(PostTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
        }

        protected override void GetTableData()
        {
            uint POKey = _activeDialog.SelectedPOKey;
            uint[] plKeys = _activeDialog.SelectedPLKeys;
            uint[] PartNumber = _activeDialog.SelectedPartNumbers;
            List<uint> idKeys = _activeDialog.SelectedIDKeys;

            DBAdapter adapter = DBAdapter.GetDocPoint();

            List<uint> elemKeys = new List<uint>();
            List<T_ELNK_SEPG_CS> elemDatas = new List<T_ELNK_SEPG_CS>();

            T_PLSIF_CS interval = new T_PLSIF_CS();
            T_ELEM_CS elemData = new T_ELEM_CS();
            T_NODE_CS nodeData = new T_NODE_CS();

            foreach (uint plKey in plKeys)
            {
                // interval is fetched but not used in any row, since the schema has no time
                // column.
                adapter.postAdapter.GetPLsif(plKey, interval);                

                int nElemCount = adapter.postAdapter.GetElnkSepgByEntityK(plKey, idKeys, elemKeys, elemDatas);
                if (nElemCount != 0)
                {
                    for (int i = 0; i < nElemCount; i++)
                    {
                        T_ELNK_SEPG_CS elemDatum = elemDatas[i];
                        adapter.meshAdapter.GetElem(elemKeys[i], elemData);
                        // The position shown is the link's first node, aNodeK[0].
                        adapter.meshAdapter.GetNode(elemData.aNodeK[0], nodeData);
                        // The seven values are ID, x, z, step and three results, matching the
                        // schema columns.
                        AddRow(new object[7]{
                            elemKeys[i], 
                            nodeData.x,
                            nodeData.z,
                            plKey,  
                            elemDatum.aValue[0], 
                            elemDatum.aValue[1],
                            elemDatum.aValue[2] });
                    }                    
                }
            }     
        }
    }
}
