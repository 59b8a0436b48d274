// Stand-in for Syncfusion's grid: how a cell border line is drawn and which side it is on.
namespace Syncfusion.Windows.Forms.Grid
{
    public enum GridBorderStyle
    {
        None,
        Solid,
        Dotted,
        Dashed,
        Standard,
        Flat,
        Raised,
        Sunken
    }

    public enum GridBorderWeight
    {
        ExtraThin,
        Thin,
        Medium,
        Thick
    }

    public enum GridBorderSide
    {
        None = 0,
        Left = 1,
        Top = 2,
        Right = 4,
        Bottom = 8,
        All = 15
    }
}
