namespace GTS2D_adp
{
    /// <summary>
    /// Entity a post result belongs to, as the database codes it (postAdapter.GetEntityTypeByPVtifK
    /// and GetEntityTypeByResultComponent return these values): 2 to 4 are elements, 3 has 2 or 3
    /// nodes per element and 4 has 3 to 8.
    /// </summary>
    public enum PostResultEntityType
    {
        Invalid = 0,
        Node = 1,
        ElemSuppt = 2,
        Elem1D = 3,
        Elem2D = 4,
        Elem3D = 5,
    }

    /// <summary>
    /// Display mode of the post view (postViewAdapter.SetDisplayMode).
    /// </summary>
    public enum PostDisplayMode
    {
        _POST_DISPLAY_ISOLINE_SURFACE = 1,
    }
}
