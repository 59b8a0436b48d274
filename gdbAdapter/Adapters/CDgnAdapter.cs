namespace gdbAdapter
{
    /// <summary>Database adapter; its members are spread over CDgnAdapter.*.cs, one file per part that calls them.</summary>
    public partial class CDgnAdapter : AdapterBase
    {
    }
}
