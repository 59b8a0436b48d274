// Stand-in for Syncfusion's libraries: marks a type left out of the vendor's documentation
// (no effect).
using System;

namespace Syncfusion.Documentation
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class DocumentationExcludeAttribute : Attribute
    {
    }
}
