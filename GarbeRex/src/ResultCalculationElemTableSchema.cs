/*
 * Defines the six inner table schemas that an element result calculation shows as a low and a high
 * tab, one pair each for diagram, vector and scalar results. Each takes a localized display name
 * and a fixed Name, and restores the name after a language change. Each clones as a fresh instance
 * on the same parent and keeps the first three frozen columns of its base, adding a node column,
 * plus a part column for the diagram pair. Each shows one double "Value" column tagged with its
 * output component. Only the low diagram schema also prunes its columns by the value count of its
 * parent.
 */
using System;
using System.Collections.Generic;

using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    /// <summary>
    /// Description of ResultCalculationDgrmLowTableSchema.
    /// </summary>
    public class ResultCalculationDgrmLowTableSchema : PostInnerElemTableSchema
    {
        #region Member Variables
        /// <summary>
        /// Fixed Name assigned in the constructor, separate from the localized DisplayName.
        /// </summary>
        public const string NAME = "DgrmLow";
        #endregion

        #region Constructors
        /// <summary>
        /// The display name comes from the localized string table through TM._LS, so it follows the
        /// current language.
        /// </summary>
        public ResultCalculationDgrmLowTableSchema(PostTableSchema parent)
            : base(parent)
        {
            DisplayName = TM._LS("IDS_TB_LOW_ELEMENT");
            Name = NAME;
        }
        #endregion

        #region ICloneable
        /// <summary>
        /// Builds a new schema on the same parent; nothing beyond what the constructor sets is
        /// carried over.
        /// </summary>
        public override object Clone()
        {
            ResultCalculationDgrmLowTableSchema instance = new ResultCalculationDgrmLowTableSchema(this.Parent);
            return instance;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Runs the base update first and then reapplies the localized name, so this name is the
        /// last one set.
        /// </summary>
        public override void LangUpdate()
        {
            base.LangUpdate();

            DisplayName = TM._LS("IDS_TB_LOW_ELEMENT");
        }
        #endregion

        #region Annotation inherited from PostTableSchema
        /// <summary>
        /// Keeps the first three frozen columns of the base and appends a node column and a part
        /// column; the base must return at least three columns or the indexing throws.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            PostColumnSchema[] aPreColumnsInFreeze = base.GetColumnsInFreeze();
            // The part column starts with the argument 5, the same count PVtifKChanged sets when
            // ValNum is 8.
            PostColumnSchema[] aColumnsInFreeze
                = new PostColumnSchema[]
                    {
                        aPreColumnsInFreeze[0],
                        aPreColumnsInFreeze[1],
                        aPreColumnsInFreeze[2],
                        new PostNodeColumnSchema(false, true),
                        new PostPartColumnSchema(5)
                    };
            PostColumnSchema[] aRetColumns
                = aColumnsInFreeze;
            return aRetColumns;
        }
        #endregion

        #region Annotation inherited from PostInnerTableSchema
        /// <summary>
        /// A single double column named "Value", tagged with ELEM_DGRM.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            PostColumnSchema[] aColumns
                = new PostColumnSchema[]
                    {
                        new PostDataColumnSchema("Value", "Value", typeof(double), false, null, UPFOutputComp.ELEM_DGRM)
                    };
            PostColumnSchema[] aRetColumns
                = aColumns;
            return aRetColumns;
        }
        #endregion

        #region Annotation inherited from PostInnerTableSchema
        /// <summary>
        /// Narrows the columns to the result now loaded, using the parent's ValNum, which counts
        /// the added-info entries of that result. The parent must be a
        /// ResultCalculationTableSchema, or the cast yields null and reading ValNum throws.
        /// </summary>
        protected override void PVtifKChanged()
        {
            ResultCalculationTableSchema parent = this.Parent as ResultCalculationTableSchema;
            // The columns are copied first so that RemoveColumn can change this.Columns while the
            // loop walks the copy.
            PostColumnSchema[] aColumns = new PostColumnSchema[this.Columns.Length];
            this.Columns.CopyTo(aColumns, 0);
            // ValNum 8 or 2 selects the part layout and the one-dimensional element name. Any
            // value other than 2, 4, 6 or 8 leaves the columns untouched.
            if (parent.ValNum == 8 || parent.ValNum == 2)
            {
                _strDisplayName = TM._LS("IDS_1DELEM");
                // Example: ValNum 8 gives 5 parts, and ValNum 2 gives 2 parts.
                int partCnt = (parent.ValNum == 8) ? 5 : 2;
                (this[PostPartColumnSchema.NameSC] as PostPartColumnSchema).PartCount = partCnt;
                foreach (PostColumnSchema column in aColumns)
                {
                    // Removes each selectable column except the part column; columns that are not
                    // PostSelectableColumnSchema are always kept.
                    if ((column is PostSelectableColumnSchema) && !(column is PostPartColumnSchema))
                    {
                        this.RemoveColumn(column);
                    }
                }
            }
            else if (parent.ValNum == 4 || parent.ValNum == 6)
            {
                (this[PostNodeColumnSchema.NameSC] as PostNodeColumnSchema).HasCenter = false;
                // For ValNum 4 or 6 the node column has HasCenter turned off, and every other
                // selectable column is removed, keeping the node column.
                foreach (PostColumnSchema column in aColumns)
                {
                    if ((column is PostSelectableColumnSchema) && !(column is PostNodeColumnSchema))
                    {
                        this.RemoveColumn(column);
                    }
                }
            }
        }
        #endregion
    }
    /// <summary>
    /// Description of ResultCalculationDgrmHighTableSchema.
    /// </summary>
    public class ResultCalculationDgrmHighTableSchema : PostInnerElemTableSchema
    {
        #region Member Variables
        /// <summary>
        /// Fixed Name of the high diagram schema; its display name uses the high element string.
        /// </summary>
        public const string NAME = "DgrmHigh";
        #endregion

        #region Constructors
        public ResultCalculationDgrmHighTableSchema(PostTableSchema parent)
            : base(parent)
        {
            DisplayName = TM._LS("IDS_TB_HIGH_ELEMENT");
            Name = NAME;
        }
        #endregion

        #region ICloneable
        /// <summary>
        /// Clone builds a fresh high diagram schema on the same parent.
        /// </summary>
        public override object Clone()
        {
            ResultCalculationDgrmHighTableSchema instance = new ResultCalculationDgrmHighTableSchema(this.Parent);
            return instance;
        }
        #endregion

        #region Public Methods
        public override void LangUpdate()
        {
            base.LangUpdate();

            DisplayName = TM._LS("IDS_TB_HIGH_ELEMENT");
        }
        #endregion

        #region Annotation inherited from PostTableSchema
        /// <summary>
        /// Same frozen layout as the low diagram schema. This class does not override
        /// PVtifKChanged, so the ValNum pruning of the low schema is not repeated here.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            PostColumnSchema[] aPreColumnsInFreeze = base.GetColumnsInFreeze();
            PostColumnSchema[] aColumnsInFreeze
                = new PostColumnSchema[]
                    {
                        aPreColumnsInFreeze[0],
                        aPreColumnsInFreeze[1],
                        aPreColumnsInFreeze[2],
                        new PostNodeColumnSchema(false, true),
                        new PostPartColumnSchema(5)
                    };
            PostColumnSchema[] aRetColumns
                = aColumnsInFreeze;
            return aRetColumns;
        }
        #endregion

        #region Annotation inherited from PostInnerTableSchema
        /// <summary>
        /// Same single "Value" column tagged with ELEM_DGRM as the low diagram schema.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            PostColumnSchema[] aColumns
                = new PostColumnSchema[]
                    {
                        new PostDataColumnSchema("Value", "Value", typeof(double), false, null, UPFOutputComp.ELEM_DGRM)
                    };
            PostColumnSchema[] aRetColumns
                = aColumns;
            return aRetColumns;
        }
        #endregion
    }
    /// <summary>
    /// Description of ResultCalculationElemVectLowTableSchema.
    /// </summary>
    public class ResultCalculationElemVectLowTableSchema : PostInnerElemTableSchema
    {
        #region Member Variables
        /// <summary>
        /// Fixed Name of the low vector schema; it shares the low element display string with the
        /// other low schemas.
        /// </summary>
        public const string NAME = "ElemVectLow";
        #endregion

        #region Constructors
        public ResultCalculationElemVectLowTableSchema(PostTableSchema parent)
            : base(parent)
        {
            DisplayName = TM._LS("IDS_TB_LOW_ELEMENT");
            Name = NAME;
        }
        #endregion

        #region ICloneable
        public override object Clone()
        {
            ResultCalculationElemVectLowTableSchema instance = new ResultCalculationElemVectLowTableSchema(this.Parent);
            return instance;
        }
        #endregion

        #region Public Methods
        public override void LangUpdate()
        {
            base.LangUpdate();

            DisplayName = TM._LS("IDS_TB_LOW_ELEMENT");
        }
        #endregion

        #region Annotation inherited from PostTableSchema
        /// <summary>
        /// Keeps the first three base frozen columns and adds a node column built with (true,
        /// true), unlike the (false, true) of the diagram schemas. No part column is added.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            PostColumnSchema[] aPreColumnsInFreeze = base.GetColumnsInFreeze();
            PostColumnSchema[] aColumnsInFreeze
                = new PostColumnSchema[]
                    {
                        aPreColumnsInFreeze[0],
                        aPreColumnsInFreeze[1],
                        aPreColumnsInFreeze[2],
                        new PostNodeColumnSchema(true, true)
                    };
            PostColumnSchema[] aRetColumns
                = aColumnsInFreeze;
            return aRetColumns;
        }
        #endregion

        #region Annotation inherited from PostInnerTableSchema
        /// <summary>
        /// A single double "Value" column tagged with ELEM_VECT.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            PostColumnSchema[] aColumns
                = new PostColumnSchema[]
                    {
                        new PostDataColumnSchema("Value", "Value", typeof(double), false, null, UPFOutputComp.ELEM_VECT)
                    };
            PostColumnSchema[] aRetColumns
                = aColumns;
            return aRetColumns;
        }
        #endregion
    }
    /// <summary>
    /// Description of ResultCalculationElemVectHighTableSchema.
    /// </summary>
    public class ResultCalculationElemVectHighTableSchema : PostInnerElemTableSchema
    {
        #region Member Variables
        /// <summary>
        /// Fixed Name of the high vector schema.
        /// </summary>
        public const string NAME = "ElemVectHigh";
        #endregion

        #region Constructors
        public ResultCalculationElemVectHighTableSchema(PostTableSchema parent)
            : base(parent)
        {
            DisplayName = TM._LS("IDS_TB_HIGH_ELEMENT");
            Name = NAME;
        }
        #endregion

        #region ICloneable
        public override object Clone()
        {
            ResultCalculationElemVectHighTableSchema instance = new ResultCalculationElemVectHighTableSchema(this.Parent);
            return instance;
        }
        #endregion

        #region Public Methods
        public override void LangUpdate()
        {
            base.LangUpdate();

            DisplayName = TM._LS("IDS_TB_HIGH_ELEMENT");
        }
        #endregion

        #region Annotation inherited from PostTableSchema
        /// <summary>
        /// Same frozen layout as the low vector schema: three base columns plus a node column, with
        /// no part column.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            PostColumnSchema[] aPreColumnsInFreeze = base.GetColumnsInFreeze();
            PostColumnSchema[] aColumnsInFreeze
                = new PostColumnSchema[]
                    {
                        aPreColumnsInFreeze[0],
                        aPreColumnsInFreeze[1],
                        aPreColumnsInFreeze[2],
                        new PostNodeColumnSchema(true, true)
                    };
            PostColumnSchema[] aRetColumns
                = aColumnsInFreeze;
            return aRetColumns;
        }
        #endregion

        #region Annotation inherited from PostInnerTableSchema
        /// <summary>
        /// The value column carries ELEM_VECT, like the low vector schema.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            PostColumnSchema[] aColumns
                = new PostColumnSchema[]
                    {
                        new PostDataColumnSchema("Value", "Value", typeof(double), false, null, UPFOutputComp.ELEM_VECT)
                    };
            PostColumnSchema[] aRetColumns
                = aColumns;
            return aRetColumns;
        }
        #endregion
    }
    /// <summary>
    /// Description of ResultCalculationElemSclrLowTableSchema.
    /// </summary>
    public class ResultCalculationElemSclrLowTableSchema : PostInnerElemTableSchema
    {
        #region Member Variables
        /// <summary>
        /// Fixed Name of the low scalar schema.
        /// </summary>
        public const string NAME = "ElemSclrLow";
        #endregion

        #region Constructors
        public ResultCalculationElemSclrLowTableSchema(PostTableSchema parent)
            : base(parent)
        {
            DisplayName = TM._LS("IDS_TB_LOW_ELEMENT");
            Name = NAME;
        }
        #endregion

        #region ICloneable
        public override object Clone()
        {
            ResultCalculationElemSclrLowTableSchema instance = new ResultCalculationElemSclrLowTableSchema(this.Parent);
            return instance;
        }
        #endregion

        #region Public Methods
        public override void LangUpdate()
        {
            base.LangUpdate();

            DisplayName = TM._LS("IDS_TB_LOW_ELEMENT");
        }
        #endregion

        #region Annotation inherited from PostTableSchema
        /// <summary>
        /// Three base frozen columns plus a node column built with (true, true), with no part
        /// column.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            PostColumnSchema[] aPreColumnsInFreeze = base.GetColumnsInFreeze();
            PostColumnSchema[] aColumnsInFreeze
                = new PostColumnSchema[]
                    {
                        aPreColumnsInFreeze[0],
                        aPreColumnsInFreeze[1],
                        aPreColumnsInFreeze[2],
                        new PostNodeColumnSchema(true, true)
                    };
            PostColumnSchema[] aRetColumns
                = aColumnsInFreeze;
            return aRetColumns;
        }
        #endregion

        #region Annotation inherited from PostInnerTableSchema
        /// <summary>
        /// A single double "Value" column tagged with ELEM_SCLR.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            PostColumnSchema[] aColumns
                = new PostColumnSchema[]
                    {
                        new PostDataColumnSchema("Value", "Value", typeof(double), false, null, UPFOutputComp.ELEM_SCLR)
                    };
            PostColumnSchema[] aRetColumns
                = aColumns;
            return aRetColumns;
        }
        #endregion
    }
    /// <summary>
    /// Description of ResultCalculationElemSclrHighTableSchema.
    /// </summary>
    public class ResultCalculationElemSclrHighTableSchema : PostInnerElemTableSchema
    {
        #region Member Variables
        /// <summary>
        /// Fixed Name of the high scalar schema.
        /// </summary>
        public const string NAME = "ElemSclrHigh";
        #endregion

        #region Constructors
        public ResultCalculationElemSclrHighTableSchema(PostTableSchema parent)
            : base(parent)
        {
            DisplayName = TM._LS("IDS_TB_HIGH_ELEMENT");
            Name = NAME;
        }
        #endregion

        #region ICloneable
        public override object Clone()
        {
            ResultCalculationElemSclrHighTableSchema instance = new ResultCalculationElemSclrHighTableSchema(this.Parent);
            return instance;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Reapplies the high element display name after the base language update.
        /// </summary>
        public override void LangUpdate()
        {
            base.LangUpdate();

            DisplayName = TM._LS("IDS_TB_HIGH_ELEMENT");
        }
        #endregion

        #region Annotation inherited from PostTableSchema
        /// <summary>
        /// Same frozen layout as the low scalar schema.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            PostColumnSchema[] aPreColumnsInFreeze = base.GetColumnsInFreeze();
            PostColumnSchema[] aColumnsInFreeze
                = new PostColumnSchema[]
                    {
                        aPreColumnsInFreeze[0],
                        aPreColumnsInFreeze[1],
                        aPreColumnsInFreeze[2],
                        new PostNodeColumnSchema(true, true)
                    };
            PostColumnSchema[] aRetColumns
                = aColumnsInFreeze;
            return aRetColumns;
        }
        #endregion

        #region Annotation inherited from PostInnerTableSchema
        /// <summary>
        /// The value column carries ELEM_SCLR, like the low scalar schema.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            PostColumnSchema[] aColumns
                = new PostColumnSchema[]
                    {
                        new PostDataColumnSchema("Value", "Value", typeof(double), false, null, UPFOutputComp.ELEM_SCLR)
                    };
            PostColumnSchema[] aRetColumns
                = aColumns;
            return aRetColumns;
        }
        #endregion
    }
}
