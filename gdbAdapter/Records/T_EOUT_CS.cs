using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>Element output set: elements aElemK of type nElemType, X/Z result types and components.</summary>
    public class T_EOUT_CS
    {
        public string strName = "";
        public uint nElemType;
        public List<uint> aElemK = new List<uint>();
        /// <summary>Key of the mesh (set) the elements were taken from, when added by mesh.</summary>
        public List<uint> aMeshK = new List<uint>();
        public uint nXResultType = (uint)D_EOUT_TYPE.eTIME;
        public uint nXResultComponent;
        public uint nZResultType = (uint)D_EOUT_TYPE.eSTRAIN;
        public uint nZResultComponent;
        public bool bOutResult = true;
        public bool b730;
        public uint ThgoK;

        public void Initialize()
        {
            strName = "";
            nElemType = 0;
            aElemK = new List<uint>();
            aMeshK = new List<uint>();
            nXResultType = (uint)D_EOUT_TYPE.eTIME;
            nXResultComponent = 0;
            nZResultType = (uint)D_EOUT_TYPE.eSTRAIN;
            nZResultComponent = 0;
            bOutResult = true;
            b730 = false;
            ThgoK = 0;
        }
    }
}
