// Stand-in for the maker's component library (NorbeviaComp): element information. Callers pass
// an element type to a result table's part column, so each type's value is the number of
// result points (parts) its results are given at: the two ends i and j of a joint.
namespace NorbeviaComp
{
    public static class ElemInfo
    {
        public enum ElemType
        {
            ET_FLIP_JOINT = 2,
            ET_LIQC_JOINT_NSPR = 2
        }
    }
}
