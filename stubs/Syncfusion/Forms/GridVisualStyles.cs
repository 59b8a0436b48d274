// Stand-in for Syncfusion's Windows Forms library: colour schemes of the grid headers.
namespace Syncfusion.Windows.Forms
{
    public enum GridVisualStyles
    {
        SystemTheme,
        Office2003,
        Office2007Blue,
        Office2007Black,
        Office2007Silver
    }
}
