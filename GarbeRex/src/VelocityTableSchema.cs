/*
 * Defines the velocity post table as one shared schema, built once by GetInstance through the
 * private constructor, while Clone builds a separate instance with the constructor's settings. Its
 * columns are a step column, a time column and twelve velocity data columns, each bound to one
 * UPFOutputComp value.
 */
using System;
using GTS2D_adp;
using gdbAdapter;



namespace GarbeRex
{
    public class VelocityTableSchema : PostNodeTableSchema
    {
        #region PreFields
        public new const string NAME = "VelocityTable";

        private static VelocityTableSchema _instance;

        /// <summary>
        /// The new modifier hides the base GetInstance, so a call through a PostNodeTableSchema
        /// reference does not return this object.
        /// </summary>
        public new static VelocityTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new VelocityTableSchema();
            }
            return _instance;
        }

        #endregion PreFields

        #region Constructor
        private VelocityTableSchema()
        {
            this.DisplayName = TM._LS("IDS_TB_VELOCITY_TABLE");
            this.Name = VelocityTableSchema.NAME;
            // CommandName becomes "VELOCITYTABLE".
            this.CommandName = this.Name.ToUpper();

            this.Icon = null;

            this.ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_VELOCITY;
        }

      public override object Clone()
      {
         VelocityTableSchema newObj = new VelocityTableSchema();
         return newObj;
      }
      #endregion

      #region langUpdate
      public override void LangUpdate()
      {
          base.LangUpdate();
          // Sets DisplayName again after the base update, with the constructor's resource id.
          this.DisplayName = TM._LS("IDS_TB_VELOCITY_TABLE");
      }
      #endregion

      #region HelpperMethod
      protected override PostColumnSchema[] GetColumnsOutFreeze()
      {
         // Data columns come in three sets of four, each ordered TX, TZ, TXZ, RY: VEIO first, then
         // VABS, then VREF. The first set shares one header lookup and differs only by the
         // appended suffix VtX, VtZ, VtXZ or VrY; the other eight take their whole header from
         // their own lookup.
         PostColumnSchema[] retcols =
         {
            new        PostStepColumnSchema(),
            new        PostColumnSchema("Time", TM._LS("IDS_TIME"), typeof(double), ".00000"),
            new        PostDataColumnSchema(TM._LS("속도", "IDS_DYNA_VELOCITY")+"VtX", typeof(double), UPFOutputComp.VEIO_TX),
            new        PostDataColumnSchema(TM._LS("속도", "IDS_DYNA_VELOCITY")+"VtZ", typeof(double), UPFOutputComp.VEIO_TZ),
            new        PostDataColumnSchema(TM._LS("속도", "IDS_DYNA_VELOCITY")+"VtXZ", typeof(double), UPFOutputComp.VEIO_TXZ),
            new        PostDataColumnSchema(TM._LS("속도", "IDS_DYNA_VELOCITY")+"VrY", typeof(double), UPFOutputComp.VEIO_RY),
            new        PostDataColumnSchema(TM._LS("절점 절대속도 VtX(V)", "IDS_TB_VELO_ABSL_DX"), typeof(double), UPFOutputComp.VABS_DX),
            new        PostDataColumnSchema(TM._LS("절점 절대속도 VtZ(V)", "IDS_TB_VELO_ABSL_DZ"), typeof(double), UPFOutputComp.VABS_DZ),
            new        PostDataColumnSchema(TM._LS("절점 절대속도 VtXZ(V)", "IDS_TB_VELO_ABSL_DXZ"), typeof(double), UPFOutputComp.VABS_DXZ),
            new        PostDataColumnSchema(TM._LS("절점 절대속도 VrY(V)", "IDS_TB_VELO_ABSL_RY"), typeof(double), UPFOutputComp.VABS_RY),
            new        PostDataColumnSchema(TM._LS("절점 상대속도 VtX(V)", "IDS_TB_VELO_REF_DX"), typeof(double), UPFOutputComp.VREF_DX),
            new        PostDataColumnSchema(TM._LS("절점 상대속도 VtZ(V)", "IDS_TB_VELO_REF_DZ"), typeof(double), UPFOutputComp.VREF_DZ),
            new        PostDataColumnSchema(TM._LS("절점 상대속도 VtXZ(V)", "IDS_TB_VELO_REF_DXZ"), typeof(double), UPFOutputComp.VREF_DXZ),
            new        PostDataColumnSchema(TM._LS("절점 상대속도 VrY(V)", "IDS_TB_VELO_REF_RY"), typeof(double), UPFOutputComp.VREF_RY)
         };

         // Fourteen columns in all, returned in the order listed.
         return retcols;
      }

      #endregion HelpperMethod
    }
}
