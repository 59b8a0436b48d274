// Stand-in for the maker's grid framework: a caption for one header cell of a grid layout.
namespace MAF.UI.Forms.Grid
{
    public class HeaderTitleInfo
    {
        public HeaderTitleInfo(int rowIndex, int colIndex, string title)
        {
            RowIndex = rowIndex;
            ColIndex = colIndex;
            Title = title;
        }

        public int RowIndex { get; set; }
        public int ColIndex { get; set; }
        public string Title { get; set; }
    }
}
