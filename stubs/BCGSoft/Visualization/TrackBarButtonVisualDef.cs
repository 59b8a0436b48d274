// Stand-in for BCGSoft's visual framework: drawing data for a track bar's thumb or step button,
// including the line and fill colours the visual manager picks for its state.
using System.Drawing;
using BCGSoft.Shared;

namespace BCGSoft.Visualization
{
    public class TrackBarButtonVisualDef : ControlVisualDef
    {
        private readonly CommandObject _command;

        public TrackBarButtonVisualDef(Graphics graphics, Rectangle rectArea, CommandObject command)
            : base(graphics, rectArea, null)
        {
            _command = command;
        }

        public CommandObject Command
        {
            get { return _command; }
        }

        public bool Pressed { get; set; }

        public bool Highlighted { get; set; }

        /// <summary>The decrease (left or top) step button rather than the increase one.</summary>
        public bool LeftButton { get; set; }

        public Color LineColor { get; set; }

        public Color FillColor { get; set; }
    }
}
