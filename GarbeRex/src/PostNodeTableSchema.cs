using MAF.UI.Forms.Grid;
using gdbAdapter;

namespace GarbeRex
{
    /// <summary>
    /// Post 종합결과표. 절점결과 NodeTableSchema.cs
    /// </summary>
    public abstract class PostNodeTableSchema : NodeElemTableSchema
    {
        /// <summary>
        /// Used as the name of the frozen merged header.
        /// </summary>
        public override string KeyTypeName
        {
            get { return "Node"; }
        }
    }
}
