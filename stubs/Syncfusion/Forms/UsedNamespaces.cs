// Stand-in for Syncfusion's libraries: namespaces the callers name in `using` lines without
// using a type from them. A namespace exists for the compiler only when a type is in it, so
// each gets one internal marker type.
namespace Syncfusion.Grouping
{
    internal static class NamespaceMarker { }
}

namespace Syncfusion.GridHelperClasses
{
    internal static class NamespaceMarker { }
}

namespace Syncfusion.Grid.FunctionalInterface
{
    internal static class NamespaceMarker { }
}

namespace Syncfusion.Windows.Forms.Grid.Grouping
{
    internal static class NamespaceMarker { }
}

namespace Syncfusion.ComponentModel
{
    internal static class NamespaceMarker { }
}

namespace Syncfusion.Windows.Forms.GridInternal
{
    internal static class NamespaceMarker { }
}
