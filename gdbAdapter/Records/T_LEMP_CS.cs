using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>Limit equilibrium parameter analysis: the analysis cases it made.</summary>
    public class T_LEMP_CS
    {
        public string strName = "";
        public List<uint> aAcasK = new List<uint>();
    }
}
