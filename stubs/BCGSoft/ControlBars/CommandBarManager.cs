// Stand-in for BCGSoft's command bar manager: hands out unique toolbar and button IDs.
using System.ComponentModel;

namespace BCGSoft.ControlBars
{
    public class CommandBarManager : Component
    {
        public CommandBarManager()
        {
            NextToolBarID = 1;
            NextButtonID = 1;
        }

        /// <summary>The ID the next toolbar takes (callers read it and advance it).</summary>
        public int NextToolBarID { get; set; }

        /// <summary>The ID the next button takes.</summary>
        public int NextButtonID { get; set; }
    }
}
