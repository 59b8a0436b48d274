/*
 * Root schema of the temperature gradient table, shared through one lazily created instance. It
 * holds two inner schemas, FE and Geom, at positions ID_FE (0) and ID_GEOM (1). The DB helper uses
 * those same indexes to pick the tab controls, so the array order and the constants must agree.
 */
using System;
using gdbAdapter;
using GTS2D_adp;
using System.Drawing;

namespace GarbeRex
{
    public class TemperatureGradientTableSchema : PreTableSchema
    {
        public const string NAME = "TemperatureGradientTable";
        public static readonly int ID_FE = 0;
        public static readonly int ID_GEOM = 1;

        private static TemperatureGradientTableSchema _instance;

        /// <summary>
        /// The first call builds the schema together with its two inner tab schemas. Every later
        /// call returns that same object.
        /// </summary>
        public static TemperatureGradientTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new TemperatureGradientTableSchema();
            }

            return _instance;
        }

        private TemperatureGradientTableSchema()
            : base()
        {
            Name = NAME;
            // The command name is the upper-case table name, here TEMPERATUREGRADIENTTABLE.
            CommandName = Name.ToUpper();
            DisplayName = TM._LS("IDS_TB_TEMPERGRADIENT_TABLE");

            InnerTableSchema = new PreTableSchema[]
            {
                new TemperatureGradientFETableSchema(this),
                new TemperatureGradientGeomTableSchema(this)
            };

            Icon = Properties.Resources.nodetable_16;
        }

        /// <summary>
        /// After the base update, the localized title is read again so that it follows the current
        /// language.
        /// </summary>
        public override void LangUpdate()
        {
            base.LangUpdate();

            DisplayName = TM._LS("IDS_TB_TEMPERGRADIENT_TABLE");
        }
    }
}
