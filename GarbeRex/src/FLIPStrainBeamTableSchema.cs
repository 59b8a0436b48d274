/*
 * Describes the grid layout for strain results of 1D FLIP beam elements: one shared schema
 * instance, a localized title, and frozen and scrolling column sets. The frozen set keeps the
 * first three base columns and adds the part column, which the table control later looks up by
 * name. The scrolling set holds step, time and three strain components.
 */
using System;

using
    gdbAdapter;
using
    GTS2D_adp;

namespace GarbeRex
{
    public class FLIPStrainBeamTableSchema : PostElemTableSchema
    {
        public new const string NAME = "FLIPStrainBeamTable";

        /// <summary>
        /// GetInstance creates this on its first call and every later caller shares it.
        /// </summary>
        static private FLIPStrainBeamTableSchema _instance;

        static public FLIPStrainBeamTableSchema GetInstance()
        {
            if (_instance == null)
            {

                _instance = new FLIPStrainBeamTableSchema();
            }
            return _instance;
        }

        private FLIPStrainBeamTableSchema()
        {
            this.ElemType = T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_BEAM;

            DisplayName = GTS2D_adp.TM._LS("IDS_TB_STRN_BEAM_TABLE");
            Name = NAME;
            CommandName = Name.ToUpper();
            Icon = null;

            this.ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_FLIP_STRAIN_BEAM;
        }

        /// <summary>
        /// Builds a fresh object with the private constructor, so only the constructor's settings
        /// appear in the copy, not any changes made to this instance.
        /// </summary>
        public override Object Clone()
        {
            FLIPStrainBeamTableSchema schema = new FLIPStrainBeamTableSchema();
            return schema;
        }

        /// <summary>
        /// Runs after a language switch. The title is fetched again because the constructor read it
        /// only once.
        /// </summary>
        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = GTS2D_adp.TM._LS("IDS_TB_STRN_BEAM_TABLE");
        }

        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            PostColumnSchema[] aColumn_Freeze = base.GetColumnsInFreeze();
            PostColumnSchema[] aColumn;

            // Indexes 0 to 2 need the base array to hold at least three columns.
            aColumn = new PostColumnSchema[]
            {
                aColumn_Freeze[0],
                aColumn_Freeze[1],
                aColumn_Freeze[2],
                //Part Number using Plate
                new PostPartColumnSchema(2)
            };
            return aColumn;
        }

        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            PostColumnSchema[] aColumn;

            aColumn = new PostColumnSchema[]
            {
                new PostStepColumnSchema(),

                new PostColumnSchema("Time", GTS2D_adp.TM._LS("IDS_TIME"), typeof(double), ".00000"),
                new PostDataColumnSchema("Axial Strain", typeof(double), UPFOutputComp.FLIP_STRN_BEAM_Pxx),
                new PostDataColumnSchema("Shear Strain", typeof(double), UPFOutputComp.FLIP_STRN_BEAM_Pyz),
                new PostDataColumnSchema("Cuvature", typeof(double), UPFOutputComp.FLIP_STRN_BEAM_Pzz)
            };

            return aColumn;
        }
    }
}
