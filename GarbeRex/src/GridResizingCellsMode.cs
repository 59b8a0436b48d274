/*
 * States of a grid resize: idle, resizing a row, or resizing a column.
 */
namespace GarbeRex;

using Syncfusion.Documentation;

[DocumentationExcludeAttribute]
internal enum GridResizingCellsMode
{
    None,
    ResizeRow,
    ResizeColumn
}
