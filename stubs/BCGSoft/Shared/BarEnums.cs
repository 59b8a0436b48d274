// Stand-in for BCGSoft's control bar enums: which edge a bar docks to, and the built-in button
// images (none are used; buttons bring their own bitmaps).
namespace BCGSoft.Shared
{
    public enum DockEdge { None, Top }

    public enum IMAGES_IDS { IDB_BARBASE_NONE = -1 }
}
