// Stand-in for Microsoft Office (Word's host program, not rebuilt): Word's command bars.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Core
{
    /// <summary>
    /// The bars the stand-in Word has: its toolbars, the table context menu "Whole Table" and the
    /// ribbon (shown minimized, so its height is small).
    /// </summary>
    public class CommandBars
    {
        private readonly List<CommandBar> list = new List<CommandBar>
        {
            new CommandBar("Standard", 26),
            new CommandBar("Formatting", 26),
            new CommandBar("Whole Table", 0),
            new CommandBar("Ribbon", 30),
        };

        public int Count
        {
            get { return list.Count; }
        }

        /// <summary>A bar by its 1-based place or by name.</summary>
        public CommandBar this[object Index]
        {
            get
            {
                if (Index is int i)
                    return list[i - 1];
                string name = Convert.ToString(Index);
                CommandBar bar = list.Find(b => b.Name == name);
                if (bar == null)
                    throw new ArgumentException("No command bar named " + name);
                return bar;
            }
        }

        public bool LargeButtons { get; set; }
    }
}
