/*
 * Defines the pressure load table as one shared schema with two inner tab schemas, FE at index
 * ID_FE and Geom at index ID_GEOM, each given this schema as its parent. GetInstance builds it on
 * the first call, and LangUpdate reads the title again.
 */
using System;
using GTS2D_adp;

namespace GarbeRex
{
    public class PressureLoadTableSchema : PreTableSchema
    {
        //Constants
        public const string NAME = "PressureLoadTable";

        /// <summary>
        /// These are indexes into InnerTableSchema, so if the array order changes they must change
        /// with it.
        /// </summary>
        public static readonly int ID_FE = 0;
        public static readonly int ID_GEOM = 1;

        //Singletone
        static PressureLoadTableSchema _instance;
        public static PressureLoadTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new PressureLoadTableSchema();
            }

            return _instance;
        }

        //Constructor
        private PressureLoadTableSchema()
        {
            this.Name = NAME;
            this.CommandName = this.Name.ToUpper();
            this.DisplayName = TM._LS("IDS_TB_PRESSURELOAD_TABLE");

            this.InnerTableSchema = new PreTableSchema[]{      
                new PressureLoadFETableSchema(this), 
                new PressureLoadGeomTableSchema(this),
            };

            this.Icon = GarbeRex.Properties.Resources.nodetable_16;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();
            this.DisplayName = GTS2D_adp.TM._LS("IDS_TB_PRESSURELOAD_TABLE");
        }
    }
}
