using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>K0 (initial stress) parameter analysis: the analysis cases it made.</summary>
    public class T_KOAC_CS
    {
        public string strName = "";
        public List<uint> aAcasK = new List<uint>();
    }
}
