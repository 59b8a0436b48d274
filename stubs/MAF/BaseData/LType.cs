// Stand-in for the maker's drawing base data (MIDAS.CDS.BaseData): the line types a chart line
// can be drawn with.
namespace MIDAS.CDS.BaseData
{
    public enum LType { Solid, Dashed }
}
