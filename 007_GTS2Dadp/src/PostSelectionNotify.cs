namespace GTS2D_adp
{
    /// <summary>
    /// What changed in the post view's selection: the selection group, the kind of object and the
    /// keys. Observers usually ask PostSelectCtrl.GetSelectInfo or GetCurSelectKeyArray instead.
    /// </summary>
    public class PostSelectionNotify
    {
        public PostSelectionNotify(int groupID, PostSelectType type, uint[] keys)
        {
            GroupID = groupID;
            Type = type;
            Keys = keys;
        }

        public int GroupID { get; private set; }
        public PostSelectType Type { get; private set; }
        public uint[] Keys { get; private set; }
    }
}
