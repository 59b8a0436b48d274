// Stand-in for Microsoft Word (a host program, not rebuilt): the application interface BelveTo casts to.
namespace Microsoft.Office.Interop.Word
{
    public interface _Application
    {
        Selection Selection { get; }
    }
}
