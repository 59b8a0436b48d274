using System.Runtime.CompilerServices;

// MakeTableXml and SetupParse are internal; the tests reach them.
[assembly: InternalsVisibleTo("SWX.Tests")]
