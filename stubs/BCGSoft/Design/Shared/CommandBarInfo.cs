// Stand-in for BCGSoft's command bar layout record: floating or docked, row, and dock edge.
using BCGSoft.Shared;

namespace BCGSoft.Design.Shared
{
    public class CommandBarInfo
    {
        public CommandBarInfo(bool floating, int row, DockEdge edge)
        {
            Floating = floating;
            Row = row;
            Edge = edge;
        }

        public bool Floating { get; private set; }

        /// <summary>Row of a docked bar; -1 means the next free row.</summary>
        public int Row { get; private set; }

        public DockEdge Edge { get; private set; }
    }
}
