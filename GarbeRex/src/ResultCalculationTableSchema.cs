/*
 * Acts as the single parent schema of the result calculation table and rebuilds itself whenever a
 * different result is chosen. On a result change it reads that result's record and stores its
 * output component and value count, using the result's own name as the display name. It then swaps
 * in the matching inner node or element schemas and removes parent columns that do not fit that
 * component and count. Finally it hands the result key to each inner schema. KeyTypeName, CompID
 * and ValNum expose what that step stored, so they always describe the most recently loaded
 * result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    /// <summary>
    /// Description of ResultCalculationTableSchema.
    /// </summary>
    public class ResultCalculationTableSchema : PostParentTableSchema
    {
        #region Member Variables
        public const string NAME = "ResultCalculationTable";

        /// <summary>
        /// Output component of the loaded result; it is set only in PVtifKChanged.
        /// </summary>
        private UPFOutputComp _compID;
        /// <summary>
        /// Number of added-info entries of the loaded result; it drives the column choice here and
        /// in the low diagram schema.
        /// </summary>
        private int _valNum;
        #endregion        

        #region Properties
        /// <summary>
        /// Maps the four node components to "Node" and the three element components to "Elem"; any
        /// other value gives "Unknown".
        /// </summary>
        public override string KeyTypeName
        {
            get
            {
                switch (_compID)
                {
                    case UPFOutputComp.NODE_SYMB:
                    case UPFOutputComp.NODE_PONT:
                    case UPFOutputComp.NODE_VECT:
                    case UPFOutputComp.NODE_SCLR:
                        return "Node";

                    case UPFOutputComp.ELEM_DGRM:
                    case UPFOutputComp.ELEM_VECT:
                    case UPFOutputComp.ELEM_SCLR:
                        return "Elem";

                    default:
                        return "Unknown";
                }
            }
        }

        public UPFOutputComp CompID
        {
            get
            {
                return _compID;
            }
        }

        public int ValNum
        {
            get
            {
                return _valNum;
            }
        }
        #endregion

        #region Singleton Pattern
        private static ResultCalculationTableSchema _instance;

        /// <summary>
        /// The instance is created on the first call, and the same one is returned on every later
        /// call.
        /// </summary>
        public static ResultCalculationTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new ResultCalculationTableSchema();
            }

            return _instance;
        }

        /// <summary>
        /// Private, so instances come only from GetInstance and Clone.
        /// </summary>
        private ResultCalculationTableSchema()
        {
            // Set Parameters
            DisplayName = TM._STR("Result Calculation");
            Name = NAME;
            // The command name is the upper-case Name, "RESULTCALCULATIONTABLE".
            CommandName = Name.ToUpper();
            Icon = null;

            ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_CALCULATION;
        }
        #endregion

        #region ICloneable
        /// <summary>
        /// Uses the private constructor, so a clone is an object separate from the singleton and
        /// does not copy _compID or _valNum.
        /// </summary>
        public override object Clone()
        {
            ResultCalculationTableSchema instance = new ResultCalculationTableSchema();
            return instance;
        }
        #endregion

        #region Public Methods
        public override void LangUpdate()
        {
            base.LangUpdate();

            DisplayName = TM._STR("Result Calculation");
        }
        #endregion

        #region Annotation inherited from PostTableSchema
        /// <summary>
        /// Starts with a node column and a part column; PVtifKChanged later removes one or both
        /// depending on the result.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            PostColumnSchema[] aColumns
                = new PostColumnSchema[]
                    {
                        new PostNodeColumnSchema(true, true),
                        new PostPartColumnSchema(5)
                    };
            PostColumnSchema[] aRetColumns
                = aColumns;
            return aRetColumns;
        }
        #endregion

        #region Annotation inherited from PostInnerTableSchema
        /// <summary>
        /// Empty, because the value columns belong to the inner schemas.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            PostColumnSchema[] aRetColumns
                = new PostColumnSchema[0];
            return aRetColumns;
        }
        #endregion

        #region Annotation inherited from PostParentTableSchema
        protected override void PVtifKChanged()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            T_PVTIF_CS data = new T_PVTIF_CS();
            // If the record cannot be read, nothing is changed, so the previous component, inner
            // schemas and columns stay in place.
            if (!db.postAdapter.GetPVtif(this.PVtifK, data))
            {
                return;
            }

            // A result made by the result calculation has its own component id; its kind is that of a
            // scalar on its entities.
            _compID = Enum.IsDefined(typeof(UPFOutputComp), (int)data.nCompID) ? (UPFOutputComp)data.nCompID
                : (data.nEntityType == 1 ? UPFOutputComp.NODE_SCLR : UPFOutputComp.ELEM_SCLR);
            // Example: a result with 8 added-info entries gives ValNum 8, which later selects five
            // parts.
            _valNum = data.arAddedInfo.Count;
            _strDisplayName = data.strName;

            PostColumnSchema[] aColumns;
            // Node components get one inner schema, and element components get a low and high
            // pair. Any other component leaves InnerTableSchema as it was.
            switch (_compID)
            {
                case UPFOutputComp.NODE_SYMB:
                    InnerTableSchema = new PostInnerTableSchema[]
		                    {
			                    new ResultCalculationNodeSymbTableSchema(this)
		                    };
                    break;
                case UPFOutputComp.NODE_PONT:
                    InnerTableSchema = new PostInnerTableSchema[]
		                    {
			                    new ResultCalculationNodePontTableSchema(this)
		                    };
                    break;
                case UPFOutputComp.NODE_VECT:
                    InnerTableSchema = new PostInnerTableSchema[]
		                    {
			                    new ResultCalculationNodeVectTableSchema(this)
		                    };
                    break;
                case UPFOutputComp.NODE_SCLR:
                    InnerTableSchema = new PostInnerTableSchema[]
		                    {
			                    new ResultCalculationNodeSclrTableSchema(this)
		                    };
                    break;
                case UPFOutputComp.ELEM_DGRM:
                    InnerTableSchema = new PostInnerTableSchema[]
		                    {
			                    new ResultCalculationDgrmLowTableSchema(this),
                                new ResultCalculationDgrmHighTableSchema(this)
		                    };
                    break;
                case UPFOutputComp.ELEM_VECT:
                    InnerTableSchema = new PostInnerTableSchema[]
                        {
                            new ResultCalculationElemVectLowTableSchema(this),
                            new ResultCalculationElemVectHighTableSchema(this)
                        };
                    break;
                case UPFOutputComp.ELEM_SCLR:
                    InnerTableSchema = new PostInnerTableSchema[]
                        {
                            new ResultCalculationElemSclrLowTableSchema(this),
                            new ResultCalculationElemSclrHighTableSchema(this)
                        };
                    break;
            }

            // Snapshot of the columns, so they can be removed while this copy is walked.
            aColumns = new PostColumnSchema[this.Columns.Length];
            this.Columns.CopyTo(aColumns, 0);
            switch (_compID)
            {
                case UPFOutputComp.NODE_SYMB:
                case UPFOutputComp.NODE_PONT:
                case UPFOutputComp.NODE_VECT:
                case UPFOutputComp.NODE_SCLR:
                    // Node results drop every parent column.
                    foreach (PostColumnSchema column in aColumns)
                    {
                        this.RemoveColumn(column);
                    }
                    break;

                case UPFOutputComp.ELEM_DGRM:
                    // Diagram results: ValNum 8 keeps only the part column, with 5 parts, and 2
                    // keeps it with 2 parts. ValNum 4 or 6 keeps only the node column, with
                    // HasCenter off. Any other count keeps both columns.
                    if (this.ValNum == 8 || this.ValNum == 2)
                    {
                        int partCnt = (this.ValNum == 8) ? 5 : 2;
                        (this[PostPartColumnSchema.NameSC] as PostPartColumnSchema).PartCount = partCnt;
                        foreach (PostColumnSchema column in aColumns)
                        {
                            if (!(column is PostPartColumnSchema))
                            {
                                this.RemoveColumn(column);
                            }
                        }
                    }
                    else if (this.ValNum == 4 || this.ValNum == 6)
                    {
                        (this[PostNodeColumnSchema.NameSC] as PostNodeColumnSchema).HasCenter = false;
                        foreach (PostColumnSchema column in aColumns)
                        {
                            if (!(column is PostNodeColumnSchema))
                            {
                                this.RemoveColumn(column);
                            }
                        }
                    }
                    break;

                case UPFOutputComp.ELEM_VECT:
                case UPFOutputComp.ELEM_SCLR:
                    // Vector and scalar element results keep only the node column.
                    foreach (PostColumnSchema column in aColumns)
                    {
                        if (!(column is PostNodeColumnSchema))
                        {
                            this.RemoveColumn(column);
                        }
                    }
                    break;
            }

            // Runs last, after _valNum and InnerTableSchema are set. Each new inner schema
            // therefore gets the current result key, and any that reads ValNum, such as the low
            // diagram schema, sees the new count.
            foreach (PostInnerTableSchema innerSchema in this.InnerTableSchema)
            {
                innerSchema.SetPVtifK(this.PVtifK);
            }
        }
        #endregion
    }
}
