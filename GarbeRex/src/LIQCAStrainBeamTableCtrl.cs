/*
 * Fills the LIQCA beam-strain grid with one row per selected part point of each returned beam
 * element, for every selected result step. The part selection comes from the part column in the
 * schema. Records and element keys come from the post adapter, and node coordinates come from the
 * mesh adapter. For each data point j, the control pairs the j-th result values with the element's
 * j-th node and the j-th part ID. One set-info, element and node object are reused as buffers
 * throughout.
 */
using System.Collections.Generic;
using gdbAdapter;
using MAF.UI.Forms.Grid;

namespace GarbeRex
{
    public class LIQCAStrainBeamTableCtrl : PostElemTableCtrl
    {
        public LIQCAStrainBeamTableCtrl (PostTableSchema schema, NORBEVIAGridPostComponent table)
            : base (schema, table)
        {
        }

        protected override void GetTableData ()
        {
            double activeStep = ActiveDialog.SelectedPOKey;
            uint[] setKeys = ActiveDialog.SelectedPLKeys;
            uint[] partNumber = ActiveDialog.SelectedPartNumbers;
            List<uint> elemList = ActiveDialog.SelectedIDKeys;

            // The schema must hold the part column under its standard name. Otherwise the cast
            // yields null and the next call fails.
            PostPartColumnSchema elemPartSchema = _schema[PostPartColumnSchema.NameSC] as PostPartColumnSchema;

            // Both arrays are indexed by data point j below. The first says whether that point's
            // part is selected, and the second gives its part ID.
            bool[] partArray = elemPartSchema.GetSelectedPartArray (partNumber);
            uint[] partIDarray = elemPartSchema.GetPartIDArray ();


            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint ();

            List<uint> returnElementIDList = new List<uint> ();
            List<T_LIQCA_STRN_BEAM_CS> returnResultData = new List<T_LIQCA_STRN_BEAM_CS> ();

            T_PLSIF_CS setInfo = new T_PLSIF_CS ();

            T_ELEM_CS element = new T_ELEM_CS ();
            T_NODE_CS node = new T_NODE_CS ();

            foreach (uint setKey in setKeys)
            {
                db.postAdapter.GetPLsif (setKey, setInfo);
                // The time is rounded to 8 decimals. For example, 1.000000004 becomes 1.
                setInfo.dSetValue = System.Math.Round (setInfo.dSetValue, 8);

                // The returned count is used as the number of paired entries in the key list and
                // the result list.
                int nodeSize = db.postAdapter.GetLiqcaStrnBeamByEntityK (setKey, elemList, returnElementIDList, returnResultData);

                if (nodeSize != 0)
                {
                    T_LIQCA_STRN_BEAM_CS resultData;
                    // This is the number of data points per record. Point j reads the element's
                    // j-th node, so each element needs at least this many nodes.
                    int ndataSize = T_LIQCA_STRN_BEAM_CS.nDataCount;

                    for (int i = 0; i < nodeSize; ++i)
                    {
                        resultData = returnResultData[i];

                        db.meshAdapter.GetElem (returnElementIDList[i], element);

                        for(int j = 0; j < ndataSize; ++j)
                        {
                            // Check the part
                            if (!partArray[j]) continue;

                            uint partID = partIDarray[j];

                            db.meshAdapter.GetNode (element.aNodeK[j], node);

                            // The cells follow the schema's column order: element key, x, z, part
                            // ID, step key, time, then axial strain, shear strain and curvature
                            // for point j.
                            AddRow (new object[]
                                {
                                    returnElementIDList[i],
                                    node.x,
                                    node.z,
                                    partID,
                                    setKey,
                                    setInfo.dSetValue,
                                    resultData.aValue[j, 0], // Axial Strain
                                    resultData.aValue[j, 1], // Shear Strain
                                    resultData.aValue[j, 2], // Cuvature
                                });
                        }
                    }                   

                }
            }
        }
    }
}
