namespace gdbAdapter
{
    /// <summary>Database adapter; its members are spread over CGeomAdapter.*.cs, one file per part that calls them.</summary>
    public partial class CGeomAdapter : AdapterBase
    {
    }
}
