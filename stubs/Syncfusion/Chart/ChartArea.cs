// Stand-in for Syncfusion.Windows.Forms.Chart's chart area: the plot rectangle's fill and the
// axes drawn around it.
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Chart
{
    public class ChartArea
    {
        private readonly ChartControl _owner;

        internal ChartArea(ChartControl owner)
        {
            _owner = owner;
            AutoScale = true;
        }

        public BrushInfo BackInterior { get; set; }
        public bool AutoScale { get; set; }
        public ChartAxis PrimaryXAxis { get { return _owner.PrimaryXAxis; } }
        public ChartAxis PrimaryYAxis { get { return _owner.PrimaryYAxis; } }
    }
}
