namespace gdbAdapter
{
    /// <summary>Database adapter; its members are spread over CFdnAdapter.*.cs, one file per part that calls them.</summary>
    public partial class CFdnAdapter : AdapterBase
    {
    }
}
