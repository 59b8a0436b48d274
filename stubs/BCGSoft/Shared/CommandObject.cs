// Stand-in for BCGSoft's control framework: one clickable part of a control (a button or a
// thumb) with its bounds and its pressed / hot state.
using System.Drawing;

namespace BCGSoft.Shared
{
    public class CommandObject
    {
        private readonly int _id;

        public CommandObject(int id)
        {
            _id = id;
        }

        public int ID
        {
            get { return _id; }
        }

        public Rectangle Bounds { get; set; }

        public bool Pressed { get; set; }

        public bool Highlighted { get; set; }
    }
}
