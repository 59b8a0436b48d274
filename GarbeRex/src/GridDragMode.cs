/*
 * States of a grid drag: idle, dragging a column, or dragging a row.
 */
namespace GarbeRex;

using Syncfusion.Documentation;

[DocumentationExcludeAttribute]
internal enum GridDragMode
{
    None,
    DragColumn,
    DragRow
}
