using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>Slice nIndex of a slip circle: corners (left base, right base, right top, left top), forces (W, N, T, left N, right N, left T, right T, Nr, Tr, vertical load, horizontal load, horizontal seismic, vertical seismic) and table values.</summary>
    public class T_PSLIC_CS
    {
        public uint PCiclK;
        public int nIndex;
        public List<double> aCornerX = new List<double>();
        public List<double> aCornerZ = new List<double>();
        public List<double> aForce = new List<double>();
        public GridTableInfoCS info = new GridTableInfoCS();
    }
}
