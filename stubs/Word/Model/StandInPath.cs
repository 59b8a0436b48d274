// Stand-in for Microsoft Word (a host program, not rebuilt): file names handed to Word.
namespace Microsoft.Office.Interop.Word
{
    internal static class StandInPath
    {
        /// <summary>
        /// Word is a Windows program and takes '\' as a folder separator; on other systems the
        /// stand-in turns it into the system's separator.
        /// </summary>
        internal static string Local(string path)
        {
            if (path == null || System.IO.Path.DirectorySeparatorChar == '\\')
                return path;
            return path.Replace('\\', System.IO.Path.DirectorySeparatorChar);
        }
    }
}
