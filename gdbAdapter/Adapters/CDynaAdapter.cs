namespace gdbAdapter
{
    /// <summary>Database adapter; its members are spread over CDynaAdapter.*.cs, one file per part that calls them.</summary>
    public partial class CDynaAdapter : AdapterBase
    {
    }
}
