// Stand-in for Syncfusion's drawing library: the gradient directions a BrushInfo can use.
namespace Syncfusion.Drawing
{
    public enum GradientStyle
    {
        None,
        Horizontal,
        Vertical,
        ForwardDiagonal,
        BackwardDiagonal
    }
}
