// Stand-in for the maker's grid framework: the value type of each column a designer stores in
// a GridDesignParam.
using System;
using System.Collections.Generic;

namespace MAF.UI.Forms.Grid.Design
{
    [Serializable]
    public class GridColumnDataTypeList : List<Type>
    {
    }
}
