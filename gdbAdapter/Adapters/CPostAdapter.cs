namespace gdbAdapter
{
    /// <summary>Database adapter; its members are spread over CPostAdapter.*.cs, one file per part that calls them.</summary>
    public partial class CPostAdapter : AdapterBase
    {
    }
}
