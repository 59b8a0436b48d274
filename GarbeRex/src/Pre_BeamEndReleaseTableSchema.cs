/*
 * Defines the layout of the beam end release table. A lazily created parent schema holds a single
 * child, named "FE", at index ID_FE. That child has four columns: key, boundary set, element and
 * condition. Boundary set and condition are edited through controls made by the given factory
 * delegates. The parent re-reads its display name in LangUpdate, so a language change shows in the
 * title.
 */
using System;
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    public class BeamEndReleaseFETableSchema : PreTableSchema
    {
        public const string NAME = "FE";
        public static readonly string STR_KEY = "Key";
        /// <summary>
        /// These localized names are computed once, when the type initializes, and also serve as
        /// the column names.
        /// </summary>
        public static readonly string STR_BOUNDARY_SET = TM._LS("IDS_BOUNDARY_SET");
        public static readonly string STR_ELEM = TM._LS("IDS_CMD_ANALCTRL_BEAM_ELEM");
        public static readonly string STR_COND = TM._LS("IDS_CMD_CONDITION");

        public BeamEndReleaseFETableSchema(PreTableSchema parent)
        {
            this.Name = NAME;
            this.CommandName = String.Empty;
            this.DisplayName = TM._LS("IDS_CMD_FE"); // Finite Element

            this.Parent = parent;

            // The first column is the key and is made the primary key below; the three uint
            // columns default to 0.
            PreColumnSchema[] aCols = new PreColumnSchema[]
            {
                new PreColumnSchema(STR_KEY, typeof(uint), false, true, false, null),
                new PreColumnSchema(STR_BOUNDARY_SET, typeof(uint), false, false, false, (UInt32)0,						new DelCreateCTCtrl(CTCtrlBndrSet.CreateInstance)),     // Boundary Set ComboBox based on Uint key. Do not check used or not.						
                new PreColumnSchema(STR_ELEM, typeof(uint), false, false, false, (UInt32)0),                                                // Element
                new PreColumnSchema(STR_COND, typeof(uint), false, false, false, (UInt32)0,                             new DelCreateCTCtrl(CTCtrlBeunCondition.CreateInstance) ),
            };
            this.Columns = aCols;
            this.PrimaryKeyColumn = this.Columns[0];
        }
    }

    public class BeamEndReleaseTableSchema : PreTableSchema
    {
        public const string NAME = "BeamEndReleaseTable";
        /// <summary>
        /// Index of the FE child within InnerTableSchema, matching its place in the array built in
        /// the constructor.
        /// </summary>
        public static readonly int ID_FE = 0;

        private static BeamEndReleaseTableSchema _instance = null;

        /// <summary>
        /// The first call builds the schema, and every later call returns that same instance.
        /// </summary>
        public static BeamEndReleaseTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new BeamEndReleaseTableSchema();
            }

            return _instance;
        }

        private BeamEndReleaseTableSchema()
        {
            this.Name = NAME;
            this.CommandName = this.Name.ToUpper();
            // The first argument is the default text and the second the resource ID; the same pair
            // is used again in LangUpdate.
            this.DisplayName = TM._LS("보요소의 단부결합 표", "IDS_CMD_LIQCA_BEUN_TB");

            PreTableSchema[] aChildren =
                {
                    new BeamEndReleaseFETableSchema(this),   //-> ID_FE
                };

            this.InnerTableSchema = aChildren;
            this.Icon = Properties.Resources.nodetable_16;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();
            // Runs after the base update so the title set here is the one that stays.
            this.DisplayName = TM._LS("보요소의 단부결합 표", "IDS_CMD_LIQCA_BEUN_TB");
        }
    }
}
