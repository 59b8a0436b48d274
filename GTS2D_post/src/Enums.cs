namespace GTS2D_post
{
    /// <summary>
    /// Members are used as array indexes, so values run 0 to 12 in declared order with no gaps; END
    /// equals the count and bounds loops, so new members must go before it.
    /// </summary>
    public enum LEM_FORCE_IDX
    {
        _W = 0      // [KN] 연직력.
        , _N         // [KN] 축력.
        , _T         // [KN] 전단력.
        , _LEFT_N    // [KN] 좌측 수직 지반 반력 - 단위 폭당.
        , _RIGHT_N   // [KN] 우측 수직 지반 반력 - 단위 폭당.
        , _LEFT_T    // [KN] 좌측 수평 지반 반력 - 단위 폭당.
        , _RIGHT_T   // [KN] 우측 수평 지반 반력 - 단위 폭당.
        , _Nr        // [KN] 법선력.
        , _Tr        // [KN] 전단력(Tangential).
        , _VERT_LOAD   // [KN]. 연직 하중 - 단위 폭당.
        , _HORI_LOAD   // [KN]. 수평 하중 - 단위 폭당.
        , _HORI_SEIS   // [KN]. 수평 지진력 - 단위 폭당.
        , _VERT_SEIS   // [KN]. 수직 지진력 - 단위 폭당.
        , END       // End for ForEach.
    }

    public enum PaddingUnits
    {
        Percent,
        Pixel
    }

    [Syncfusion.Documentation.DocumentationExclude]
    internal enum GridDragMode
    {
        None,
        DragColumn,
        DragRow
    }

    [Syncfusion.Documentation.DocumentationExclude]
    internal enum GridResizingCellsMode
    {
        None,
        ResizeRow,
        ResizeColumn
    }

    internal enum MPU_ELEM_TYPE
    {
        /// <summary>
        /// Explicit values are not contiguous from zero; casts to or from other codes depend on
        /// them.
        /// </summary>
        Line2 = 3
        , Line3 = 4
        , Tri3 = 5
        , Tri6 = 6
        , Quad4 = 7
        , Quad8 = 8
    }

    internal enum RESULT_ENTITY_TYPE
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 matches no member.
        /// </summary>
        ENTITY_TYPE_NODE = 1
        , ENTITY_TYPE_ELEMENT0D
        , ENTITY_TYPE_ELEMENT1D
        , ENTITY_TYPE_ELEMENT2D
    }

    public enum PileDlgType
    {
        _NONE
        , _MemberMax
        , _Head
        , _HeadMax
    }
}
