namespace gdbAdapter
{
    /// <summary>Whether a label (D_LABEL) of the nodes (D_CMD.NODE_CMD) or elements (D_CMD.ELEM_CMD) of a mesh is drawn.</summary>
    public class T_LABELINFO_CS
    {
        /// <summary>D_LABEL.</summary>
        public uint nType;
        /// <summary>D_CMD.NODE_CMD or D_CMD.ELEM_CMD.</summary>
        public int nCmd;
        /// <summary>Key of the mesh.</summary>
        public uint nKey;
        public bool bShow;
        /// <summary>Draw at once, without waiting for the next redraw.</summary>
        public bool bDirectDraw;

        public void Set(uint type, int cmd, uint key, bool show, bool directDraw)
        {
            nType = type;
            nCmd = cmd;
            nKey = key;
            bShow = show;
            bDirectDraw = directDraw;
        }
    }
}
