// Stand-in for BCGSoft's TabItem: one tab of a tab strip, naming the panel it shows.
using System.Windows.Forms;

namespace BCGSoft.Controls.TabStrip
{
    public class TabItem
    {
        private string _label = string.Empty;
        private bool _visible = true;

        public TabItem()
        {
            TextFromControl = true;
        }

        internal TabStrip Owner { get; set; }

        /// <summary>The tab text (the panel's Text when TextFromControl is set).</summary>
        public string Label
        {
            get { return TextFromControl && RelatedControl != null ? RelatedControl.Text : _label; }
            set { _label = value ?? string.Empty; Owner?.Rebuild(); }
        }

        public bool TextFromControl { get; set; }
        public Control RelatedControl { get; set; }

        /// <summary>A hidden tab is left off the strip.</summary>
        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Owner?.Rebuild(); }
        }
    }
}
