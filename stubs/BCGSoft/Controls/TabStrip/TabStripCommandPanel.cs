// Stand-in for BCGSoft's tab strip command panel: the close and scroll buttons at the strip's end.
namespace BCGSoft.Controls.TabStrip
{
    public class TabStripCommandPanel
    {
        private readonly TabStrip _strip;

        internal TabStripCommandPanel(TabStrip strip)
        {
            _strip = strip;
        }

        /// <summary>Shows a button that hides the active tab.</summary>
        public bool HasCloseButton { get; set; }

        /// <summary>Lets tabs that do not fit scroll (the overflow button).</summary>
        public bool HasScrollButtons { get; set; }

        public void AdjustLayout()
        {
            _strip.Rebuild();
        }
    }
}
