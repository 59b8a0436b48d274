// Stand-in for Microsoft Office (Word's host program, not rebuilt): kinds of command bar controls.
namespace Microsoft.Office.Core
{
    public enum MsoControlType { msoControlButton = 1 }
}
