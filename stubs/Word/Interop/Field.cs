// Stand-in for Microsoft Word (a host program, not rebuilt): a field (SEQ caption number, EQ equation, PAGE, TOC).
namespace Microsoft.Office.Interop.Word
{
    public class Field
    {
        internal WdFieldType type;

        internal Field(WdFieldType type)
        {
            this.type = type;
        }

        public WdFieldType Type
        {
            get { return type; }
        }

        /// <summary>Shows the field code instead of its result.</summary>
        public bool ShowCodes { get; set; }

        internal Field CloneDetached()
        {
            return new Field(type) { ShowCodes = ShowCodes };
        }

        /// <summary>
        /// Only SEQ, TOC, PAGE and EQ are recognised in this stub; any other code word gives
        /// wdFieldEmpty, unlike Word, which knows many more field types.
        /// </summary>
        internal static WdFieldType TypeOfCode(string code)
        {
            string word = code.Trim().Split(' ')[0].ToUpperInvariant();
            switch (word)
            {
                case "SEQ": return WdFieldType.wdFieldSequence;
                case "TOC": return WdFieldType.wdFieldTOC;
                case "PAGE": return WdFieldType.wdFieldPage;
                case "EQ": return WdFieldType.wdFieldFormula;
                default: return WdFieldType.wdFieldEmpty;
            }
        }

        /// <summary>The marks and parts of a field holding code and result, ready to insert.</summary>
        internal static System.Collections.Generic.List<Chr> Build(Field f, string code, string result, CharFormat fmt, TableCell cell)
        {
            var list = new System.Collections.Generic.List<Chr>();
            list.Add(new Chr { C = Chr.FieldBegin, F = fmt, Cell = cell, Field = f, Role = Chr.Begin });
            foreach (char ch in code)
                list.Add(new Chr { C = ch, F = fmt, Cell = cell, Field = f, Role = Chr.Code });
            list.Add(new Chr { C = Chr.FieldSep, F = fmt, Cell = cell, Field = f, Role = Chr.Sep });
            foreach (char ch in result ?? "")
            {
                var c = new Chr { C = ch, F = fmt, Cell = cell, Field = f, Role = Chr.Result };
                if (ch == Chr.Para)
                    c.P = new ParaFormat();
                list.Add(c);
            }
            list.Add(new Chr { C = Chr.FieldEnd, F = fmt, Cell = cell, Field = f, Role = Chr.End });
            return list;
        }
    }
}
