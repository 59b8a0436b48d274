// GTS2D_db and SWX_db are other names of the model database, whose types are all in namespace gdbAdapter.
// Each name holds one internal marker type, because a namespace with no type does not reach the assembly;
// with it, files that also have `using gdbAdapter;` compile as they are.
namespace GTS2D_db
{
    internal static class DbNamespace
    {
    }
}

namespace SWX_db
{
    internal static class DbNamespace
    {
    }
}
