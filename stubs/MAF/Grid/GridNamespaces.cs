// Stand-in for the maker's grid framework: grid namespaces the callers name in `using` lines
// without taking a type from them. A namespace exists for the compiler only when a type is in
// it, so each gets one internal marker type.
namespace MAF.UI.Forms.Grid.Controls
{
    internal static class NamespaceMarker { }
}

namespace MAF.UI.Forms.Grid.GridControl
{
    internal static class NamespaceMarker { }
}

namespace MAF.UI.Forms.Grid.ComPostControl
{
    internal static class NamespaceMarker { }
}

namespace MAF.Result.Tables.Grid
{
    internal static class NamespaceMarker { }
}

namespace MAF.Result.Tables.Grid.Data
{
    internal static class NamespaceMarker { }
}

namespace MAF.Model.Grid
{
    internal static class NamespaceMarker { }
}
