// Stand-in for BCGSoft's visual framework: the system colours bars and borders are drawn with.
using System.Drawing;

namespace BCGSoft.Shared
{
    public class GlobalVisualData
    {
        public Color ClrBarDkShadow
        {
            get { return SystemColors.ControlDarkDark; }
        }

        public Color ClrBarHilite
        {
            get { return SystemColors.ControlLightLight; }
        }
    }
}
