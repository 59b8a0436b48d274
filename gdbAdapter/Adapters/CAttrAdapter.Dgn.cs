using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>Rebar called by GTS2D_dgn.</summary>
    public partial class CAttrAdapter
    {
        /// <summary>Deformed bars of KS D 3504 / JIS G 3112, by nominal diameter (mm).</summary>
        private static readonly string[] RebarNames = { "D10", "D13", "D16", "D19", "D22", "D25", "D29", "D32", "D35", "D38", "D41", "D51" };

        /// <summary>Fills <paramref name="names"/> with the names of the rebar a member can use (the deformed bars, thinnest first); returns their count.</summary>
        public int GetRebarNameList(List<string> names)
        {
            names.Clear();
            names.AddRange(RebarNames);
            return names.Count;
        }
    }
}
