// Stand-in for the maker's grid framework: the kinds of number format a grid column can show.
namespace MAF.UI.Forms.Grid
{
    public enum FormatName
    {
        General,
        Fixed,
        Exponential
    }
}
