namespace gdbAdapter
{
    /// <summary>Database adapter; its members are spread over CStagAdapter.*.cs, one file per part that calls them.</summary>
    public partial class CStagAdapter : AdapterBase
    {
    }
}
