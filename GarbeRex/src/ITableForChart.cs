/*
 * Lets a chart read a table's contents as a DataTable.
 */
namespace GarbeRex;

using System.Data;

public interface ITableForChart {
    DataTable GetDataTable();
}
