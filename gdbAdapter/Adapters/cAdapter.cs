namespace gdbAdapter
{
    /// <summary>Database adapter; its members are spread over cAdapter.*.cs, one file per part that calls them.</summary>
    public partial class cAdapter : AdapterBase
    {
    }
}
