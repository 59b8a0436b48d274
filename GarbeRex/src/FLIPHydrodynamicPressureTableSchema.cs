/*
 * Defines the hydrodynamic pressure post table as one shared schema: GetInstance builds it once
 * through the private constructor and then returns that same object, while Clone builds a separate
 * instance with the constructor's settings.
 */
using System;
using GTS2D_adp;
using gdbAdapter;



namespace GarbeRex
{
    public class FLIPHydrodynamicPressureTableSchema : PostNodeTableSchema
    {
        #region PreFields
        public new const string NAME = "FLIPHydrodynamicPressureTable";

        private static FLIPHydrodynamicPressureTableSchema _instance;

        /// <summary>
        /// The new modifier hides the base member, so a call through a PostNodeTableSchema
        /// reference reaches the base version, not this one.
        /// </summary>
        public new static FLIPHydrodynamicPressureTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new FLIPHydrodynamicPressureTableSchema();
            }
            return _instance;
        }

        #endregion PreFields

        #region Constructor
        private FLIPHydrodynamicPressureTableSchema()
        {
            this.DisplayName = TM._LS("IDS_TB_HPRESS_TABLE");
            this.Name = FLIPHydrodynamicPressureTableSchema.NAME;
            // CommandName is NAME upper-cased: "FLIPHYDRODYNAMICPRESSURETABLE".
            this.CommandName = this.Name.ToUpper();

            this.Icon = null;

            this.ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_FLIP_HYDRODYNAMIC;
        }

        public override object Clone()
        {
            FLIPHydrodynamicPressureTableSchema newObj = new FLIPHydrodynamicPressureTableSchema();
            return newObj;
        }
      #endregion

      #region langUpdate
      public override void LangUpdate()
      {
          base.LangUpdate();
          // Sets DisplayName again after the base update, with the resource id the constructor
          // uses.
          this.DisplayName = TM._LS("IDS_TB_HPRESS_TABLE");
      }
      #endregion

      #region HelpperMethod
      /// <summary>
      /// Returns three columns in this order: the step, the time, and the pressure value bound to
      /// UPFOutputComp.FLIP_HPRES.
      /// </summary>
      protected override PostColumnSchema[] GetColumnsOutFreeze()
      {
         PostColumnSchema[] retcols =
         {
            new        PostStepColumnSchema(),
            new        PostColumnSchema("Time", TM._LS("IDS_TIME"), typeof(double), ".00000"),
			new        PostDataColumnSchema("Hydrodynamic Press", typeof(double), UPFOutputComp.FLIP_HPRES),
         };
         return retcols;
      }
      #endregion HelpperMethod
   }
}
