// Stand-in for Microsoft Office (Word's host program, not rebuilt): the controls of a command bar.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Core
{
    public class CommandBarControls
    {
        private readonly CommandBar bar;
        internal readonly List<CommandBarControl> List = new List<CommandBarControl>();

        internal CommandBarControls(CommandBar bar)
        {
            this.bar = bar;
        }

        public int Count
        {
            get { return List.Count; }
        }

        /// <summary>Adds a control (a CommandBarButton for msoControlButton) at the end, or before the 1-based place Before.</summary>
        public CommandBarControl Add(object Type, object Id, object Parameter, object Before, object Temporary)
        {
            CommandBarControl c = Type is MsoControlType t && t == MsoControlType.msoControlButton ? new CommandBarButton() : new CommandBarControl();
            c.Parent = bar;
            if (Before is int i && i >= 1 && i <= List.Count)
                List.Insert(i - 1, c);
            else
                List.Add(c);
            return c;
        }
    }
}
