// Stand-in for Microsoft Word (a host program, not rebuilt): the application as its objects hand it back.
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
    public interface Application : _Application
    {
        Application Application { get; }

        CommandBars CommandBars { get; }

        Dialogs Dialogs { get; }
    }
}
