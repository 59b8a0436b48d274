namespace gdbAdapter
{
    /// <summary>Database adapter; its members are spread over CPostViewAdapter.*.cs, one file per part that calls them.</summary>
    public partial class CPostViewAdapter : AdapterBase
    {
    }
}
