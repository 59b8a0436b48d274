// Stand-in for Microsoft Word (a host program, not rebuilt): the application events BelveTo listens to.
namespace Microsoft.Office.Interop.Word
{
    public interface ApplicationEvents4_Event
    {
        event ApplicationEvents4_DocumentBeforeCloseEventHandler DocumentBeforeClose;
        event ApplicationEvents4_DocumentOpenEventHandler DocumentOpen;
        event ApplicationEvents4_NewDocumentEventHandler NewDocument;
        event ApplicationEvents4_DocumentBeforeSaveEventHandler DocumentBeforeSave;
        event ApplicationEvents4_QuitEventHandler Quit;
    }
}
