// Stand-in for the maker's plane drawing library (MIDAS.CDS.PlaneDraw): how the paper around a
// chart is framed.
namespace MIDAS.CDS.PlaneDraw
{
    public enum DrawPaperStyle { None }
}
