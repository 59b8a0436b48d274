/*
 * Kind of table, reported to the toolbar through ITableForToolbar.GetTableType.
 */
namespace GarbeRex;

public enum TableType {
    PreTable,
    PostTable
}
