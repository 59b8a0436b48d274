namespace gdbAdapter
{
    /// <summary>Database adapter; its members are spread over CBndrAdapter.*.cs, one file per part that calls them.</summary>
    public partial class CBndrAdapter : AdapterBase
    {
    }
}
