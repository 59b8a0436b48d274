// Stand-in for BCGSoft's visual framework: the one visual manager that picks the colours controls
// are drawn with, from the system colours.
using System.Drawing;

namespace BCGSoft.Visualization
{
    public class VisualManager
    {
        private static readonly VisualManager _instance = new VisualManager();

        protected VisualManager()
        {
        }

        public static VisualManager GetInstance()
        {
            return _instance;
        }

        /// <summary>
        /// Fills LineColor and FillColor for a thumb or step button: grey when disabled, the
        /// highlight colour (darker when pressed, lighter when hot) otherwise.
        /// </summary>
        public virtual void GetTrackBarColors(TrackBarButtonVisualDef visData)
        {
            if (visData.IsDisabled)
            {
                visData.LineColor = SystemColors.GrayText;
                visData.FillColor = SystemColors.Control;
            }
            else if (visData.Pressed)
            {
                visData.LineColor = SystemColors.HotTrack;
                visData.FillColor = DrawManager.PixelAlpha(SystemColors.Highlight, SystemColors.ControlDark, 50);
            }
            else if (visData.Highlighted)
            {
                visData.LineColor = SystemColors.HotTrack;
                visData.FillColor = DrawManager.PixelAlpha(SystemColors.Highlight, SystemColors.Window, 30);
            }
            else
            {
                visData.LineColor = SystemColors.ControlDarkDark;
                visData.FillColor = SystemColors.ControlLight;
            }
        }
    }
}
