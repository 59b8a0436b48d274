/*
 * Defines the schema for the eigenmode result table: one parent schema that holds five inner
 * schemas, each describing one tab of columns keyed by mode. The parent creates its inner schemas
 * in its constructor and passes itself in as their parent, so all five share that parent
 * reference. Every inner schema inherits one frozen mode-number column from
 * EigenModeInnerTableSchema and adds its own out-of-freeze columns, plus merge groups for their
 * headers. Display names are read from TM._LS at construction and read again in each LangUpdate
 * override after the base call.
 */
using System;
using GTS2D_adp;
using gdbAdapter;
using GarbeRex.Properties;

namespace GarbeRex
{
    /// <summary>
    /// Parent schema for the eigenmode tables. GetInstance hands out one shared copy, but the
    /// constructor is public, so other instances can still be made, as Clone does.
    /// </summary>
    public class EigenModeTableSchema : PostParentTableSchema
    {
        public const string NAME = "EigenModeTable";
        /// <summary>
        /// Created lazily by GetInstance and null until the first call.
        /// </summary>
        private static EigenModeTableSchema _instance;

        /// <summary>
        /// Returns the shared instance, constructing it on the first call; every later call returns
        /// that same object.
        /// </summary>
        public static EigenModeTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new EigenModeTableSchema();
            }
            return _instance;
        }

        /// <summary>
        /// GetInstance calls this once, and Clone calls it again for each copy.
        /// </summary>
        public EigenModeTableSchema()
        {
            DisplayName = GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_TABLE");
            Name = EigenModeTableSchema.NAME;
            // Upper-cases the name, so CommandName becomes "EIGENMODETABLE".
            CommandName = Name.ToUpper();
            // Each inner schema receives this instance as its Parent, and their Clone overrides
            // pass that same Parent on to the copies they make.
            InnerTableSchema = new PostInnerTableSchema[] 
            { 
                new EigenModeAnalTableSchema(this),
                new EigenModeMassSumPerTableSchema(this),
                new EigenModeMassSumValTableSchema(this),
                new EigenModeModalFactorTableSchema(this),
                new EigenModeModalDirTableSchema(this),
            };

            Icon = null;

            // Ties the table to the UPFAnalType.AN_UPSETUP analysis type.
            AnalType = UPFAnalType.AN_UPSETUP;
        }

        /// <summary>
        /// Returns a freshly constructed schema rather than a field copy, so values changed after
        /// construction are not carried over; the new instance also builds its own five inner
        /// schemas.
        /// </summary>
        public override object Clone()
        {
            EigenModeTableSchema tableSchema = new EigenModeTableSchema();
            return tableSchema;
        }

        /// <summary>
        /// Lets the base class refresh first, then reads the display string again so DisplayName
        /// follows the current result of TM._LS.
        /// </summary>
        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_TABLE");
        }

        /// <summary>
        /// Same key type string, "Mode", as EigenModeInnerTableSchema returns for every inner tab.
        /// </summary>
        public override string KeyTypeName
        {
            get
            {
                return "Mode";
            }
        }
    }

    /// <summary>
    /// Base for the five eigenmode tabs: it fixes the key type and the frozen column block, so
    /// subclasses supply only their out-of-freeze columns and merge groups.
    /// </summary>
    public abstract class EigenModeInnerTableSchema : PostInnerTableSchema
    {
        public EigenModeInnerTableSchema(PostTableSchema parent):
            base(parent)
        {

        }

        public override string KeyTypeName
        {
            get
            {
                return "Mode";
            }
        }

        /// <summary>
        /// Frozen block of a single UInt32 column for the mode number, inherited by every subclass.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            return new PostColumnSchema[]
            { 
                new PostColumnSchema(GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_MODENUM"), typeof(UInt32)),
            };
        }

        /// <summary>
        /// One merge entry, with count 0 and no title, for the single frozen column.
        /// </summary>
        protected override PostTableSchema.MergedColumn[] GetMergedColumnsInFreeze()
        {
            return new PostTableSchema.MergedColumn[]
            { 
                new PostTableSchema.MergedColumn(0, null),
            };
        }
    }

    /// <summary>
    /// Tab listing the per-mode values w, f and T and a tolerance.
    /// </summary>
    public class EigenModeAnalTableSchema : EigenModeInnerTableSchema
    {
        public const string NAME = "Analysis";

        public EigenModeAnalTableSchema(PostTableSchema parent):
            base(parent)
        {
            DisplayName = GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_ANAL");
            Name = NAME;
        }

        public override object Clone()
        {
            // The copy is built with this schema's Parent, so the original and the copy share one
            // parent object.
            EigenModeAnalTableSchema tableSchema = new EigenModeAnalTableSchema(this.Parent);
            return tableSchema;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_ANAL");
        }

        /// <summary>
        /// Four Double columns: w, f and T carry the unit categories _FREQUENCY_SEC, _CPS and _SEC,
        /// and the tolerance column has none.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            return new PostColumnSchema[]
            { 
                new PostColumnSchema("w", typeof(Double), D_UNITSYS._FREQUENCY_SEC),
                new PostColumnSchema("f", typeof(Double), D_UNITSYS._CPS),
                new PostColumnSchema("T", typeof(Double), D_UNITSYS._SEC),
                new PostColumnSchema(GTS2D_adp.TM._LS("IDS_TOLERANCE"), typeof(Double)),
            };
        }

        /// <summary>
        /// The counts 2, 1 and 1 add up to 4, the number of columns from GetColumnsOutFreeze. Read
        /// in order, they pair w and f with the IDS_FREQUENCY title, T with IDS_CYCLE and the
        /// tolerance with no title. Changing the column list therefore means updating these counts.
        /// </summary>
        protected override PostTableSchema.MergedColumn[] GetMergedColumnsOutFreeze()
        {
            return new PostTableSchema.MergedColumn[]
            { 
                new PostTableSchema.MergedColumn(2, GTS2D_adp.TM._LS("IDS_FREQUENCY")),
                new PostTableSchema.MergedColumn(1, GTS2D_adp.TM._LS("IDS_CYCLE")),
                new PostTableSchema.MergedColumn(1, null),
            };
        }
    }

    /// <summary>
    /// Tab with mass and running-sum percentages, laid out as three MASS/SUM pairs for DISPX, DISPZ
    /// and TURNY.
    /// </summary>
    public class EigenModeMassSumPerTableSchema : EigenModeInnerTableSchema
    {
        public const string NAME = "MassSumPer";

        public EigenModeMassSumPerTableSchema(PostTableSchema parent)
            : base(parent)
        {
            DisplayName = GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_MASSSUMPER");
            Name = NAME;
        }

        public override object Clone()
        {
            EigenModeMassSumPerTableSchema tableSchema = new EigenModeMassSumPerTableSchema(this.Parent);
            return tableSchema;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_MASSSUMPER");
        }

        /// <summary>
        /// Six Double columns ordered as pairs, each a MASS(%) column followed by its SUM(%)
        /// column.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            return new PostColumnSchema[]
            { 
                new PostColumnSchema(GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_DISPXMASS_P"), "MASS(%)", typeof(Double)),
                new PostColumnSchema(GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_DISPXSUM_P"), "SUM(%)", typeof(Double)),
                new PostColumnSchema(GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_DISPZMASS_P"), "MASS(%)", typeof(Double)),
                new PostColumnSchema(GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_DISPZSUM_P"), "SUM(%)", typeof(Double)),
                new PostColumnSchema(GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_TURNYMASS_P"), "MASS(%)", typeof(Double)),
                new PostColumnSchema(GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_TURNYSUM_P"), "SUM(%)", typeof(Double)),
            };
        }

        /// <summary>
        /// Three groups of 2 cover the six columns, one group for each DISPX, DISPZ and TURNY pair.
        /// </summary>
        protected override PostTableSchema.MergedColumn[] GetMergedColumnsOutFreeze()
        {
            return new PostTableSchema.MergedColumn[]
            { 
                new PostTableSchema.MergedColumn(2, GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_DISPX")),
                new PostTableSchema.MergedColumn(2, GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_DISPZ")),
                new PostTableSchema.MergedColumn(2, GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_TURNY")),
            };
        }
    }

    /// <summary>
    /// Same layout as EigenModeMassSumPerTableSchema, but with MASS and SUM labels and different
    /// resource keys for the column names.
    /// </summary>
    public class EigenModeMassSumValTableSchema : EigenModeInnerTableSchema
    {
        public const string NAME = "MassSumVal";

        public EigenModeMassSumValTableSchema(PostTableSchema parent)
            : base(parent)
        {
            DisplayName = GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_MASSSUMVAL");
            Name = NAME;
        }

        public override object Clone()
        {
            EigenModeMassSumValTableSchema tableSchema = new EigenModeMassSumValTableSchema(this.Parent);
            return tableSchema;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_MASSSUMVAL");
        }

        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            return new PostColumnSchema[]
            { 
                new PostColumnSchema(GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_DISPXMASS"), "MASS", typeof(Double)),
                new PostColumnSchema(GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_DISPXSUM"), "SUM", typeof(Double)),
                new PostColumnSchema(GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_DISPZMASS"), "MASS", typeof(Double)),
                new PostColumnSchema(GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_DISPZSUM"), "SUM", typeof(Double)),
                new PostColumnSchema(GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_TURNYMASS"), "MASS", typeof(Double)),
                new PostColumnSchema(GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_TURNYSUM"), "SUM", typeof(Double)),
            };
        }

        /// <summary>
        /// Uses the same merge groups as the percentage tab, so both tabs keep a 2-2-2 header
        /// structure over six columns.
        /// </summary>
        protected override PostTableSchema.MergedColumn[] GetMergedColumnsOutFreeze()
        {
            return new PostTableSchema.MergedColumn[]
            { 
                new PostTableSchema.MergedColumn(2, GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_DISPX")),
                new PostTableSchema.MergedColumn(2, GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_DISPZ")),
                new PostTableSchema.MergedColumn(2, GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_TURNY")),
            };
        }
    }

    /// <summary>
    /// Tab with one Value column each for DISPX, DISPZ and TURNY.
    /// </summary>
    public class EigenModeModalFactorTableSchema : EigenModeInnerTableSchema
    {
        public const string NAME = "ModalFactor";

        public EigenModeModalFactorTableSchema(PostTableSchema parent)
            : base(parent)
        {
            DisplayName = GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_MODALFACTOR");
            Name = NAME;
        }

        public override object Clone()
        {
            EigenModeModalFactorTableSchema tableSchema = new EigenModeModalFactorTableSchema(this.Parent);
            return tableSchema;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_MODALFACTOR");
        }

        /// <summary>
        /// Three Double columns; EigenModeModalDirTableSchema returns exactly the same list.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            return new PostColumnSchema[]
            { 
                new PostColumnSchema(GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_DISPXVAL"), "Value", typeof(Double)),
                new PostColumnSchema(GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_DISPZVAL"), "Value", typeof(Double)),
                new PostColumnSchema(GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_TURNYVAL"), "Value", typeof(Double)),
            };
        }

        /// <summary>
        /// Three groups of 1, so each title sits over a single Value column.
        /// </summary>
        protected override PostTableSchema.MergedColumn[] GetMergedColumnsOutFreeze()
        {
            return new PostTableSchema.MergedColumn[]
            { 
                new PostTableSchema.MergedColumn(1, GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_DISPX")),
                new PostTableSchema.MergedColumn(1, GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_DISPZ")),
                new PostTableSchema.MergedColumn(1, GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_TURNY")),
            };
        }
    }

    /// <summary>
    /// Shares the columns and merge groups of EigenModeModalFactorTableSchema; only Name and
    /// DisplayName differ.
    /// </summary>
    public class EigenModeModalDirTableSchema : EigenModeInnerTableSchema
    {
        public const string NAME = "ModalDir";

        public EigenModeModalDirTableSchema(PostTableSchema parent)
            : base(parent)
        {
            DisplayName = GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_MODALDIR");
            Name = NAME;
        }

        /// <summary>
        /// As in the other inner tabs, the copy keeps the original's Parent.
        /// </summary>
        public override object Clone()
        {
            EigenModeModalDirTableSchema tableSchema = new EigenModeModalDirTableSchema(this.Parent);
            return tableSchema;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_MODALDIR");
        }

        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            return new PostColumnSchema[]
            { 
                new PostColumnSchema(GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_DISPXVAL"), "Value", typeof(Double)),
                new PostColumnSchema(GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_DISPZVAL"), "Value", typeof(Double)),
                new PostColumnSchema(GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_TURNYVAL"), "Value", typeof(Double)),
            };
        }

        protected override PostTableSchema.MergedColumn[] GetMergedColumnsOutFreeze()
        {
            return new PostTableSchema.MergedColumn[]
            { 
                new PostTableSchema.MergedColumn(1, GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_DISPX")),
                new PostTableSchema.MergedColumn(1, GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_DISPZ")),
                new PostTableSchema.MergedColumn(1, GTS2D_adp.TM._LS("IDS_TB_EIGENMODE_TURNY")),
            };
        }
    }
}
