namespace gdbAdapter
{
    /// <summary>Database adapter; its members are spread over CMsgAdapter.*.cs, one file per part that calls them.</summary>
    public partial class CMsgAdapter : AdapterBase
    {
    }
}
