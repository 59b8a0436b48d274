namespace gdbAdapter
{
    /// <summary>Database adapter; its members are spread over CAttrAdapter.*.cs, one file per part that calls them.</summary>
    public partial class CAttrAdapter : AdapterBase
    {
    }
}
