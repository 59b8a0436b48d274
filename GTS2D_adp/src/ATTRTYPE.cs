namespace GTS2D_adp
{
    /// <summary>
    /// Attribute table listed by ComboAttr: ground materials, structure properties or drain
    /// properties.
    /// </summary>
    public enum ATTRTYPE
    {
        _GMAT,
        _SPRO,
        _DPRO,
    }
}
