using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>Results of one component at one step: the value of each entity (nPosCount values per entity: element centre, then its nodes). nEntityType 1 node, 2 0D, 3 1D, 4 2D element. A calculated result (MakeResultCalculation) keeps its expression.</summary>
    public class T_PVTIF_CS
    {
        public uint nLsifK;
        public uint nCompID;
        public uint nResultGroup;
        public bool bShow = true;
        /// <summary>Component name.</summary>
        public string strName = "";
        public string strGroupName = "";
        public int nEntityType = 1;
        /// <summary>D_UNITSYS of the values.</summary>
        public int nUnitType;
        public List<uint> aEntityK = new List<uint>();
        public int nPosCount = 1;
        public List<double> aValue = new List<double>();
        /// <summary>Added information of the value positions of the result (one entry per position an entity has, e.g. the parts of a beam).</summary>
        public List<double> arAddedInfo = new List<double>();
        public string strExpression = "";
        public string strDescription = "";
    }
}
