namespace gdbAdapter
{
    /// <summary>Database adapter; its members are spread over CLoadAdapter.*.cs, one file per part that calls them.</summary>
    public partial class CLoadAdapter : AdapterBase
    {
    }
}
