namespace GTS2D_adp
{
    /// <summary>
    /// Names of the post view's selection kinds in the current language, for button texts.
    /// </summary>
    public static class PostSelectInfo
    {
        /// <summary>
        /// Node and element kinds use the model view's names; the post objects show their type name.
        /// </summary>
        public static string ToString(PostSelectType type)
        {
            switch (type)
            {
                case PostSelectType.None:
                    return string.Empty;
                case PostSelectType.Node:
                    return TM._LS("IDS_NODE");
                case PostSelectType.Elem1D:
                    return TM._LS("IDS_1DELEM");
                case PostSelectType.Elem2D:
                    return TM._LS("IDS_ADP_SELCCTRL_2DELEM");
                case PostSelectType.Elem3D:
                case PostSelectType.ElemAll:
                    return TM._LS("IDS_ELEMENT");
                default:
                    return type.ToString();
            }
        }
    }
}
