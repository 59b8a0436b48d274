// GTS2D_db and SWX_db are other names of the model database, whose types are all in namespace gdbAdapter.
// The names are declared (empty) so that files which also have `using gdbAdapter;` compile as they are.
namespace GTS2D_db
{
}

namespace SWX_db
{
}
