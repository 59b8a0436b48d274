// Stand-in holders for BCGSoft namespaces that callers name in a using directive but take no
// type from; an internal class is enough to make the namespace exist.
namespace BCGSoft.BCGControlBars.BCGDocumentBar
{
    internal static class NamespaceHolder { }
}
