// Stand-in for Syncfusion's Windows Forms library: control style names of the .NET 2 era.
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
    public static class WhidbeyCompatibleControlStyles
    {
        public const ControlStyles DoubleBuffer = ControlStyles.OptimizedDoubleBuffer;
    }
}
