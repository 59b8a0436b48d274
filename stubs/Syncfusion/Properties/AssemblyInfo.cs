// Stand-in for Syncfusion's libraries: the maker's grid framework (stubs/MAF) drives the grid
// through a few members kept internal here.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("MAF")]
