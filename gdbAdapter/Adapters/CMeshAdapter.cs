namespace gdbAdapter
{
    /// <summary>Database adapter; its members are spread over CMeshAdapter.*.cs, one file per part that calls them.</summary>
    public partial class CMeshAdapter : AdapterBase
    {
    }
}
