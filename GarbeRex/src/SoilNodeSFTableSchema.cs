/*
 * Defines the soil safety-factor node result table as a lazily created single instance. Its
 * columns are the inherited frozen ID, X and Z followed by a step column and an SF data column,
 * under the soil seismic safety-factor result group.
 */
using System;
using MAF.UI.Forms.Grid;
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    public class SoilNodeSFTableSchema : PostNodeTableSchema
    {
        public const string NAME = "SoilNodeSFTable";

        private static SoilNodeSFTableSchema _instance;
        /// <summary>
        /// The shared instance is created on the first call; Clone instead builds a separate
        /// instance through the private constructor.
        /// </summary>
        public static SoilNodeSFTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new SoilNodeSFTableSchema();
            }
            return _instance;
        }

        private SoilNodeSFTableSchema()
        {
            DisplayName = TM._LS("안전율표", "IDS_TB_SNSF");
            Name = NAME;
            CommandName = Name.ToUpper();
            Icon = null;

            ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_SOIL_SEISMIC_SF;
        }

        public override object Clone()
        {
            SoilNodeSFTableSchema newTableSchema = new SoilNodeSFTableSchema();
            return newTableSchema;
        }

        public override void LangUpdate()
        {
            // The base call rebuilds the columns first, then the display name is fetched again
            // through TM._LS.
            base.LangUpdate();
            DisplayName = TM._LS("안전율표", "IDS_TB_SNSF");
        }

        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            PostColumnSchema[] aColumn = new PostColumnSchema[]
			{
                new PostStepColumnSchema(),
                new PostDataColumnSchema("SF", typeof(double), UPFOutputComp._SF)
			};
            return aColumn;
        }
    }
}
