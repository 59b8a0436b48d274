/*
 * Builds a results table of FLIP beam stresses. The schema is shared through a lazily created
 * singleton. It fixes the element type and result group, a frozen block that ends with a part
 * column, and scrolling columns for step, time and five force and moment components. The control's
 * GetTableData reads the dialog's selected keys and the part column's selection. For each chosen
 * stage/step and element, it adds one row per selected part slot.
 */
using System;
using System.Collections.Generic;

using MAF.UI.Forms.Grid;
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    public class FLIPStressBeamTableSchema : PostElemTableSchema
    {
        public const string NAME = "FLIPStressBeamTable";
        /// <summary>
        /// Filled on the first GetInstance call and reused after that; the private constructor
        /// keeps callers from making more instances through new.
        /// </summary>
        private static FLIPStressBeamTableSchema _instance = null;

        public static FLIPStressBeamTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new FLIPStressBeamTableSchema();
            }
            return _instance;
        }

        private FLIPStressBeamTableSchema()
        {
            ElemType = (T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_BEAM);
            DisplayName = TM._LS("IDS_TB_STRS_BEAM_TABLE");
            Name = NAME;
            // Derived from NAME, so the command name becomes "FLIPSTRESSBEAMTABLE".
            CommandName = Name.ToUpper();
            Icon = null;
            ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_FLIP_STRESS_BEAM;
        }

        public override object Clone()
        {
            // Goes through the private constructor, so the copy is a separate object from the
            // GetInstance instance and carries only the values the constructor sets.
            FLIPStressBeamTableSchema newObj = new FLIPStressBeamTableSchema();
            return newObj;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();
            // Reads the localized title again so the table name follows the current language.
            DisplayName = TM._LS("IDS_TB_STRS_BEAM_TABLE");
        }

        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            // Keeps only the first three frozen columns from the base and puts a part column
            // fourth, so the base must return at least three. GetTableData later finds this part
            // column by PostPartColumnSchema.NameSC.
            PostColumnSchema[] srcs = base.GetColumnsInFreeze();
            PostColumnSchema[] cols = new PostColumnSchema[]
            {
                srcs[0], srcs[1],
                srcs[2], new PostPartColumnSchema(2)
            };
            return cols;
        }

        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            // The five data columns are in the same order as the five aValue entries that
            // GetTableData passes to AddRow.
            PostColumnSchema[] cols = new PostColumnSchema[]
            {
                new PostStepColumnSchema(),
                new PostColumnSchema("Time", TM._LS("IDS_TIME"), typeof(Double), ".00000"),            
                new PostDataColumnSchema("Axial Force", typeof(double), UPFOutputComp.UPF_OUTPUT_ELEM_FLIP_FX),
                new PostDataColumnSchema("Shear Force", typeof(double), UPFOutputComp.UPF_OUTPUT_ELEM_FLIP_FY),
                new PostDataColumnSchema("Moment-1", typeof(double), UPFOutputComp.UPF_OUTPUT_ELEM_FLIP_MX),
                new PostDataColumnSchema("Moment-2", typeof(double), UPFOutputComp.UPF_OUTPUT_ELEM_FLIP_MZ_A),
                new PostDataColumnSchema("Moment-0", typeof(double), UPFOutputComp.UPF_OUTPUT_ELEM_FLIP_MZ_B)            
            };
            return cols;
        }
    }

    public class FLIPStressBeamTableCtrl : PostElemTableCtrl
    {
        public FLIPStressBeamTableCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
        }

        protected override void GetTableData()
        {
            uint poKey = ActiveDialog.SelectedPOKey;
            uint[] plKeys = ActiveDialog.SelectedPLKeys;
            uint[] partNumbers = ActiveDialog.SelectedPartNumbers;
            List<uint> idKeys = ActiveDialog.SelectedIDKeys;

            // The cast yields null if the NameSC column is not a PostPartColumnSchema; the part
            // column added in GetColumnsInFreeze is the one that fits.
            PostPartColumnSchema partSchema = this._schema[PostPartColumnSchema.NameSC] as PostPartColumnSchema;
            bool[] isSelectedPart = partSchema.GetSelectedPartArray(partNumbers);
            uint[] realPartNumbers = partSchema.GetPartIDArray();

            DBAdapter dba = DBAdapter.GetDocPoint();


            List<uint> idKeyRes = new List<uint>();
            List<T_FLIP_STRS_BEAM_CS> strsArray = new List<T_FLIP_STRS_BEAM_CS>();
            T_PLSIF_CS plsif = new T_PLSIF_CS();
            T_ELEM_CS elem = new T_ELEM_CS();
            T_NODE_CS node = new T_NODE_CS();
            foreach (uint plKey in plKeys)
            {
                dba.postAdapter.GetPLsif(plKey, plsif);
                // Rounds the step value to 8 decimals before it goes into each row, so 0.123456789
                // becomes 0.12345679.
                plsif.dSetValue = System.Math.Round(plsif.dSetValue, 8);
                // Fills idKeyRes with element keys and strsArray with stress records that match
                // them by index, and returns the count. A count of zero skips this stage/step.
                int idKeysCnt = dba.postAdapter.GetFlipStrsBeamByEntityK(plKey, idKeys, idKeyRes, strsArray);

                if (idKeysCnt == 0)
                    continue;

                int nDataCount = T_FLIP_STRS_BEAM_CS.nDataCount;
                
                for (int i = 0; i < idKeysCnt; i++)
                {
                    T_FLIP_STRS_BEAM_CS strs = strsArray[i];
                    dba.meshAdapter.GetElem(idKeyRes[i], elem);

                    // Index j picks the part slot in isSelectedPart and realPartNumbers, the
                    // element's node in aNodeK and the row of aValue, so all four must hold at
                    // least nDataCount entries.
                    for (int j = 0; j < nDataCount; ++j)
                    {
                        if (!isSelectedPart[j])
                            continue;

                        uint part = realPartNumbers[j];
                        dba.meshAdapter.GetNode(elem.aNodeK[j], node);
                        AddRow( idKeyRes[i], node.x, node.z, part, plKey, plsif.dSetValue,
                            strs.aValue[j, 0],strs.aValue[j, 1],strs.aValue[j, 2],strs.aValue[j, 3],strs.aValue[j, 4]);
                    }
                }
            }
        }
    }  
}
