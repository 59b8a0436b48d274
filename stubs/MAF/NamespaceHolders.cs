// Stand-in holders for namespaces of the maker's libraries that callers name in a using
// directive but take no type from; an internal class is enough to make a namespace exist.

namespace MIDAS.GRAPHICAL
{
    internal static class NamespaceHolder { }
}

namespace MIDAS.Helper
{
    internal static class NamespaceHolder { }
}

namespace MIDAS.Common
{
    internal static class NamespaceHolder { }
}

namespace MAF_UI_Adapter
{
    internal static class NamespaceHolder { }
}

namespace gdbCommand
{
    internal static class NamespaceHolder { }
}

namespace gTools
{
    internal static class NamespaceHolder { }
}

namespace gTools.Exceptions
{
    internal static class NamespaceHolder { }
}

namespace gCore
{
    internal static class NamespaceHolder { }
}

namespace GCTool.MainUi
{
    internal static class NamespaceHolder { }
}

namespace GCTool.MainSys
{
    internal static class NamespaceHolder { }
}

namespace GCTool.MainDataCommon
{
    internal static class NamespaceHolder { }
}

namespace GCTool.DataCommon
{
    internal static class NamespaceHolder { }
}

namespace GNF.IO
{
    internal static class NamespaceHolder { }
}

namespace CMgTools.UIs
{
    internal static class NamespaceHolder { }
}

namespace CMgTools.Managers
{
    internal static class NamespaceHolder { }
}

namespace CMgTools.Libs
{
    internal static class NamespaceHolder { }
}

namespace CDataTools
{
    internal static class NamespaceHolder { }
}

namespace MCommon.errMessage
{
    internal static class NamespaceHolder { }
}

namespace swCSEnv
{
    internal static class NamespaceHolder { }
}

namespace gdbApi
{
    internal static class NamespaceHolder { }
}

namespace gdbDriver
{
    internal static class NamespaceHolder { }
}

namespace MAF.FrameWork
{
    internal static class NamespaceHolder { }
}

namespace MAF.DocumentFramework
{
    internal static class NamespaceHolder { }
}

namespace MAF.Controls.Common
{
    internal static class NamespaceHolder { }
}

namespace MAF.UI.Forms.Tree
{
    internal static class NamespaceHolder { }
}

namespace MAF.UI.Utility
{
    internal static class NamespaceHolder { }
}

namespace MAF.UI.Forms.Docking
{
    internal static class NamespaceHolder { }
}

namespace GTS
{
    internal static class NamespaceHolder { }
}

namespace MAF.Util
{
    internal static class NamespaceHolder { }
}

namespace MAF.UI.Forms.Layout
{
    internal static class NamespaceHolder { }
}

namespace MAF.UI.Forms.ColumnModel
{
    internal static class NamespaceHolder { }
}

namespace MAF.UI.Forms.Base
{
    internal static class NamespaceHolder { }
}

namespace MAF.UI.Attributes
{
    internal static class NamespaceHolder { }
}

namespace MAF.Forms
{
    internal static class NamespaceHolder { }
}

namespace MAF.Controls.PropertyGrid
{
    internal static class NamespaceHolder { }
}

namespace MAF.Command
{
    internal static class NamespaceHolder { }
}

namespace MAF.Attribute
{
    internal static class NamespaceHolder { }
}

namespace GNF.Data
{
    internal static class NamespaceHolder { }
}

namespace NorbeviaGL
{
    internal static class NamespaceHolder { }
}

namespace Dlg_
{
    internal static class NamespaceHolder { }
}

namespace AdminTool
{
    internal static class NamespaceHolder { }
}
