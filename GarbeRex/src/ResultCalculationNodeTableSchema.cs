/*
 * Supplies the node side of the result calculation tables: an abstract base that reports "Node" as
 * its key type, and four inner schemas, one for each node output component.
 * ResultCalculationTableSchema creates one of them at a time as its single inner schema. Each sets
 * the localized node display name and a fixed Name, and restores the name after a language change.
 * Each clones as a fresh instance on the same parent and shows one double "Value" column tagged
 * with its component. None of these classes override GetColumnsInFreeze, so their frozen columns
 * come from the base classes.
 */
using System;

using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    /// <summary>
    /// Description of PostInnerNodeTableSchema.
    /// </summary>
    public abstract class PostInnerNodeTableSchema : NodeElemInnerTableSchema
    {
        #region Constructors
        /// <summary>
        /// Adds no state of its own and only passes the parent on to NodeElemInnerTableSchema.
        /// </summary>
        public PostInnerNodeTableSchema(PostTableSchema parent)
            : base(parent)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// The key type is always "Node", whatever result is loaded; the parent schema returns the
        /// same string for its node components.
        /// </summary>
        public override string KeyTypeName
        {
            get
            {
                return "Node";
            }
        }
        #endregion
    }
    /// <summary>
    /// Description of ResultCalculationNodeSymbTableSchema.
    /// </summary>
    public class ResultCalculationNodeSymbTableSchema : PostInnerNodeTableSchema
    {
        #region Member Variables
        /// <summary>
        /// Fixed Name of the NodeSymb schema.
        /// </summary>
        public const string NAME = "NodeSymb";
        #endregion

        #region Constructors
        public ResultCalculationNodeSymbTableSchema(PostTableSchema parent)
            : base(parent)
        {
            // All four node schemas use the same IDS_NODE display string, so they differ only in
            // Name and in the component of their value column.
            DisplayName = TM._LS("IDS_NODE");
            Name = NAME;
        }
        #endregion

        #region ICloneable
        /// <summary>
        /// Clone gives a new NodeSymb schema on the same parent, with no other state carried over.
        /// </summary>
        public override object Clone()
        {
            ResultCalculationNodeSymbTableSchema instance = new ResultCalculationNodeSymbTableSchema(this.Parent);
            return instance;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Runs the base update first, then reapplies the node display name so it is the last one
        /// set.
        /// </summary>
        public override void LangUpdate()
        {
            base.LangUpdate();

            DisplayName = TM._LS("IDS_NODE");
        }
        #endregion

        #region Annotation inherited from PostInnerTableSchema
        /// <summary>
        /// A single double "Value" column tagged with NODE_SYMB.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            PostColumnSchema[] aColumns
                = new PostColumnSchema[]
                    {
                        new PostDataColumnSchema("Value", "Value", typeof(double), false, null, UPFOutputComp.NODE_SYMB)
                    };
            PostColumnSchema[] aRetColumns
                = aColumns;
            return aRetColumns;
        }
        #endregion
    }
    /// <summary>
    /// Description of ResultCalculationNodePontTableSchema.
    /// </summary>
    public class ResultCalculationNodePontTableSchema : PostInnerNodeTableSchema
    {
        #region Member Variables
        /// <summary>
        /// Fixed Name of the NodePont schema.
        /// </summary>
        public const string NAME = "NodePont";
        #endregion

        #region Constructors
        public ResultCalculationNodePontTableSchema(PostTableSchema parent)
            : base(parent)
        {
            DisplayName = TM._LS("IDS_NODE");
            Name = NAME;
        }
        #endregion

        #region ICloneable
        /// <summary>
        /// Clone gives a new NodePont schema on the same parent.
        /// </summary>
        public override object Clone()
        {
            ResultCalculationNodePontTableSchema instance = new ResultCalculationNodePontTableSchema(this.Parent);
            return instance;
        }
        #endregion

        #region Public Methods
        public override void LangUpdate()
        {
            base.LangUpdate();

            DisplayName = TM._LS("IDS_NODE");
        }
        #endregion

        #region Annotation inherited from PostInnerTableSchema
        /// <summary>
        /// A single double "Value" column tagged with NODE_PONT.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            PostColumnSchema[] aColumns
                = new PostColumnSchema[]
                    {
                        new PostDataColumnSchema("Value", "Value", typeof(double), false, null, UPFOutputComp.NODE_PONT)
                    };
            PostColumnSchema[] aRetColumns
                = aColumns;
            return aRetColumns;
        }
        #endregion
    }
    /// <summary>
    /// Description of ResultCalculationNodeVectTableSchema.
    /// </summary>
    public class ResultCalculationNodeVectTableSchema : PostInnerNodeTableSchema
    {
        #region Member Variables
        /// <summary>
        /// Fixed Name of the NodeVect schema.
        /// </summary>
        public const string NAME = "NodeVect";
        #endregion

        #region Constructors
        public ResultCalculationNodeVectTableSchema(PostTableSchema parent)
            : base(parent)
        {
            DisplayName = TM._LS("IDS_NODE");
            Name = NAME;
        }
        #endregion

        #region ICloneable
        public override object Clone()
        {
            ResultCalculationNodeVectTableSchema instance = new ResultCalculationNodeVectTableSchema(this.Parent);
            return instance;
        }
        #endregion

        #region Public Methods
        public override void LangUpdate()
        {
            base.LangUpdate();

            DisplayName = TM._LS("IDS_NODE");
        }
        #endregion

        #region Annotation inherited from PostInnerTableSchema
        /// <summary>
        /// A single double "Value" column tagged with NODE_VECT.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            PostColumnSchema[] aColumns
                = new PostColumnSchema[]
                    {
                        new PostDataColumnSchema("Value", "Value", typeof(double), false, null, UPFOutputComp.NODE_VECT)
                    };
            PostColumnSchema[] aRetColumns
                = aColumns;
            return aRetColumns;
        }
        #endregion
    }
    /// <summary>
    /// Description of ResultCalculationNodeSclrTableSchema.
    /// </summary>
    public class ResultCalculationNodeSclrTableSchema : PostInnerNodeTableSchema
    {
        #region Member Variables
        /// <summary>
        /// Fixed Name of the NodeSclr schema.
        /// </summary>
        public const string NAME = "NodeSclr";
        #endregion

        #region Constructors
        public ResultCalculationNodeSclrTableSchema(PostTableSchema parent)
            : base(parent)
        {
            DisplayName = TM._LS("IDS_NODE");
            Name = NAME;
        }
        #endregion

        #region ICloneable
        public override object Clone()
        {
            ResultCalculationNodeSclrTableSchema instance = new ResultCalculationNodeSclrTableSchema(this.Parent);
            return instance;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Reapplies the node display name after the base language update.
        /// </summary>
        public override void LangUpdate()
        {
            base.LangUpdate();

            DisplayName = TM._LS("IDS_NODE");
        }
        #endregion

        #region Annotation inherited from PostInnerTableSchema
        /// <summary>
        /// A single double "Value" column tagged with NODE_SCLR.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            PostColumnSchema[] aColumns
                = new PostColumnSchema[]
                    {
                        new PostDataColumnSchema("Value", "Value", typeof(double), false, null, UPFOutputComp.NODE_SCLR)
                    };
            PostColumnSchema[] aRetColumns
                = aColumns;
            return aRetColumns;
        }
        #endregion
    }
}
