/*
 * Defines the "High" inner table of the 1D interface result table. Its frozen columns are the
 * first three columns the base class supplies plus a node column. Its scrolling columns are step,
 * time and six interface result components, two each for stress, relative displacement and pore
 * pressure, all in x and z only. That gives twelve columns per row.
 */
using gdbAdapter;

namespace GarbeRex
{
	public class Interface1DHighTableSchema : PostInnerElemTableSchema
    {
        public const string NAME = "High";

        #region Constructor
        /// <summary>
        /// The parent goes to the base class, and the fixed Name "High" identifies this inner table
        /// alongside "Low".
        /// </summary>
        public Interface1DHighTableSchema(PostTableSchema parent) : base(parent)
        {
            DisplayName = GTS2D_adp.TM._LS("IDS_TB_HIGH_ELEMENT");
            Name = NAME;
        }

        #endregion

        #region Method

        /// <summary>
        /// Clone builds a fresh schema on the same Parent; the constructor sets everything this
        /// class owns, so nothing more is copied.
        /// </summary>
        public override object Clone()
        {
            Interface1DHighTableSchema clone = new Interface1DHighTableSchema(Parent);
            return clone;
        }

        /// <summary>
        /// The title is re-read after the base update so it follows a language change.
        /// </summary>
        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = GTS2D_adp.TM._LS("IDS_TB_HIGH_ELEMENT");
        }

        #endregion

        #region Override method
        /// <summary>
        /// Only the first three base frozen columns are kept, so the base must return at least
        /// three; a node column is appended after them.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            PostColumnSchema[] columns = base.GetColumnsInFreeze();
            return new PostColumnSchema[]
            {
                columns[0],
                columns[1],
                columns[2],

                new PostNodeColumnSchema(false, true)
            };
        }

        /// <summary>
        /// Time is shown with five decimals; the y result components are not listed.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            return new PostColumnSchema[]
            {
                new PostStepColumnSchema(),
                new PostColumnSchema("Time", GTS2D_adp.TM._LS("IDS_TIME"), typeof(double), ".00000"),

                new PostDataColumnSchema("Tx", typeof(double), UPFOutputComp._100902001_STRESS_Tx),
                new PostDataColumnSchema("Tz", typeof(double), UPFOutputComp._100902003_STRESS_Tz),
                new PostDataColumnSchema("dDx", typeof(double), UPFOutputComp._100902101_RELDISPL_dDx),
                new PostDataColumnSchema("dDz", typeof(double), UPFOutputComp._100902103_RELDISPL_dDz),
                new PostDataColumnSchema("dPDx", typeof(double), UPFOutputComp._100902201_PORPRES_dPDx),
                new PostDataColumnSchema("dPDz", typeof(double), UPFOutputComp._100902203_PORPRES_dPDz)
            };
        }
        #endregion
    }
}
