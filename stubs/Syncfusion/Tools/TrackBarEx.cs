// Stand-in for Syncfusion's track bar, built on the WinForms TrackBar (drag, arrow and page keys,
// Scroll and ValueChanged). The stand-in shows no step buttons, so ShowButtons, the button sizes
// and the button repeat interval are only kept.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public class TrackBarEx : TrackBar
    {
        private bool _transparent;

        public TrackBarEx(int minimum, int maximum)
        {
            AutoSize = false;
            TickStyle = TickStyle.None;
            SetRange(minimum, maximum);
            ShowButtons = true;
        }

        public bool ShowButtons { get; set; }

        public Size DecreaseButtonSize { get; set; }

        public Size IncreaseButtonSize { get; set; }

        public int TimerInterval { get; set; }

        /// <summary>When set, the bar takes its parent's background colour.</summary>
        public bool Transparent
        {
            get { return _transparent; }
            set
            {
                _transparent = value;
                FollowParentBackColor();
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            FollowParentBackColor();
        }

        protected override void OnParentBackColorChanged(EventArgs e)
        {
            base.OnParentBackColorChanged(e);
            FollowParentBackColor();
        }

        private void FollowParentBackColor()
        {
            if (_transparent && Parent != null)
            {
                BackColor = Parent.BackColor;
            }
        }
    }
}
