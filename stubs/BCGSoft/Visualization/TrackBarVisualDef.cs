// Stand-in for BCGSoft's visual framework: drawing data for a track bar's channel.
using System.Drawing;
using BCGSoft.Controls.Shared;

namespace BCGSoft.Visualization
{
    public class TrackBarVisualDef : ControlVisualDef
    {
        public TrackBarVisualDef(Graphics graphics, Rectangle rectArea, TrackBarEx trackBar)
            : base(graphics, rectArea, trackBar)
        {
        }
    }
}
