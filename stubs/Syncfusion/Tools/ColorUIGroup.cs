// Stand-in for Syncfusion's colour picker: a titled group of swatches (theme, standard or
// recent colours) of a ColorPickerUIAdv.
using System.Collections.Generic;

namespace Syncfusion.Windows.Forms.Tools
{
    public class ColorUIGroup
    {
        private readonly List<ColorItem> _items = new List<ColorItem>();

        public ColorUIGroup()
        {
            Visible = true;
        }

        /// <summary>The title drawn above the swatches.</summary>
        public string Name { get; set; }

        public bool Visible { get; set; }

        /// <summary>
        /// For the theme group: also show the lighter and darker variants of each colour below it.
        /// </summary>
        public bool IsSubItemsVisible { get; set; }

        /// <summary>The first row of swatches.</summary>
        internal List<ColorItem> Items
        {
            get { return _items; }
        }

        /// <summary>The variant rows, each as long as Items.</summary>
        internal List<List<ColorItem>> SubRows { get; } = new List<List<ColorItem>>();
    }
}
