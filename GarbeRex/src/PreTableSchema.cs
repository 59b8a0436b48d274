/*
 * Defines the column layouts of two element tables named "1D" and "2D", each attached to a parent
 * schema given at construction. Each constructor sets the schema's names and parent, builds a
 * fixed-size column array, and makes the ID column the primary key. The columns are an ID, an
 * attribute, a type and the node columns: two for 1D and eight for 2D. Column headers come from
 * static readonly fields that are computed once, when each class is first used.
 */
using System;
using System.Windows.Forms;

namespace GarbeRex
{
    public class Element1DTableSchema : PreTableSchema
    {
        #region 컬럼 이름
        /// <summary>
        /// Header texts are evaluated once at type initialization, so these fields keep the values
        /// returned then. Both classes make the same calls for the headers they share.
        /// </summary>
        public static readonly string STR_ID = GTS2D_adp.TM._LS("IDS_CMD_ID");
        public static readonly string STR_ATTRIBUTE = GTS2D_adp.TM._LS("IDS_ATTRIBUTE");
        public static readonly string STR_TYPE = GTS2D_adp.TM._LS("IDS_TYPE");
        public static readonly string STR_NODE1 = GTS2D_adp.TM._LS("IDS_DYNA_THRESULT_ELEM_NODE1");
        public static readonly string STR_NODE2 = GTS2D_adp.TM._LS("IDS_DYNA_THRESULT_ELEM_NODE2");
        #endregion

        public const string NAME = "1D";

        public Element1DTableSchema(PreTableSchema parent) :
            base()
        {
            Name = NAME;
            // Left empty. Neither class appears in the list that TableManager registers by
            // CommandName, where two schemas with empty names would collide as duplicate keys.
            CommandName = string.Empty;
            DisplayName = NAME;
            Parent = parent;

            // 컬럼 정보 입력
            PreColumnSchema[] columns = new PreColumnSchema[5];
            columns[0] = new PreColumnSchema(STR_ID, typeof(uint), false, false, false, null);
            // The attribute and type columns also take a DelCreateCTCtrl factory, so each gets its
            // own control; the node columns take none.
            columns[1] = new PreColumnSchema(STR_ATTRIBUTE, typeof(uint), false, false, false, 0, new DelCreateCTCtrl(CTCtrlElem1DAttribute.CreateInstance));
            // The third argument is true only for this column among the 1D columns, and for no
            // column in the 2D schema.
            columns[2] = new PreColumnSchema(STR_TYPE, typeof(uint), true, false, false, null, new DelCreateCTCtrl(CTCtrlElem1DType.CreateInstance));
            columns[3] = new PreColumnSchema(STR_NODE1, typeof(uint), false, false, false, 0);
            columns[4] = new PreColumnSchema(STR_NODE2, typeof(uint), false, false, false, 0);

            // Columns must be assigned before PrimaryKeyColumn, which reads index 0 back from it.
            Columns = columns;
            PrimaryKeyColumn = Columns[0];
        }
    }

    public class Element2DTableSchema : PreTableSchema
    {
        #region 컬럼 이름
        public static readonly string STR_ID = GTS2D_adp.TM._LS("IDS_CMD_ID");
        public static readonly string STR_ATTRIBUTE = GTS2D_adp.TM._LS("IDS_ATTRIBUTE");
        public static readonly string STR_TYPE = GTS2D_adp.TM._LS("IDS_TYPE");
        public static readonly string STR_NODE1 = GTS2D_adp.TM._LS("IDS_DYNA_THRESULT_ELEM_NODE1");
        public static readonly string STR_NODE2 = GTS2D_adp.TM._LS("IDS_DYNA_THRESULT_ELEM_NODE2");
        public static readonly string STR_NODE3 = GTS2D_adp.TM._LS("IDS_DYNA_THRESULT_ELEM_NODE3");
        public static readonly string STR_NODE4 = GTS2D_adp.TM._LS("IDS_DYNA_THRESULT_ELEM_NODE4");
        public static readonly string STR_NODE5 = GTS2D_adp.TM._LS("IDS_DYNA_THRESULT_ELEM_NODE5");
        public static readonly string STR_NODE6 = GTS2D_adp.TM._LS("IDS_DYNA_THRESULT_ELEM_NODE6");
        public static readonly string STR_NODE7 = GTS2D_adp.TM._LS("IDS_DYNA_THRESULT_ELEM_NODE7");
        public static readonly string STR_NODE8 = GTS2D_adp.TM._LS("IDS_DYNA_THRESULT_ELEM_NODE8");
        #endregion

        public const string NAME = "2D";

        public Element2DTableSchema(PreTableSchema parent) :
            base()
        {
            Name = NAME;
            CommandName = string.Empty;
            DisplayName = NAME;
            Parent = parent;

            // 컬럼 정보 입력
            PreColumnSchema[] columns = new PreColumnSchema[11];
            columns[0] = new PreColumnSchema(STR_ID, typeof(uint), false, false, false, null);
            columns[1] = new PreColumnSchema(STR_ATTRIBUTE, typeof(uint), false, false, false, 0, new DelCreateCTCtrl(CTCtrlElem2DAttribute.CreateInstance));
            // The type column is Int32 here, while the 1D type column and every other column in
            // both schemas use uint.
            columns[2] = new PreColumnSchema(STR_TYPE, typeof(Int32), false, false, false, null, new DelCreateCTCtrl(CTCtrlElem2DType.CreateInstance));
            columns[3] = new PreColumnSchema(STR_NODE1, typeof(uint), false, false, false, 0);
            columns[4] = new PreColumnSchema(STR_NODE2, typeof(uint), false, false, false, 0);
            columns[5] = new PreColumnSchema(STR_NODE3, typeof(uint), false, false, false, 0);
            columns[6] = new PreColumnSchema(STR_NODE4, typeof(uint), false, false, false, 0);
            columns[7] = new PreColumnSchema(STR_NODE5, typeof(uint), false, false, false, 0);
            columns[8] = new PreColumnSchema(STR_NODE6, typeof(uint), false, false, false, 0);
            columns[9] = new PreColumnSchema(STR_NODE7, typeof(uint), false, false, false, 0);
            columns[10] = new PreColumnSchema(STR_NODE8, typeof(uint), false, false, false, 0);

            Columns = columns;
            PrimaryKeyColumn = Columns[0];
        }
    }
}
