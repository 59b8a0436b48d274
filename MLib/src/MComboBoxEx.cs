/*
 * Draws each item of a drop-down-only list as an image slot followed by its text, the image coming
 * from ImageList by the item's ImageIndex. Setting ImageList grows ItemHeight to fit the images
 * and OnDrawItem lays out slot and text. When AutoDropDownWidth is set, OnDropDown widens the list
 * to the widest item, measured by MeasureWidth with the same gaps.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MLib
{
    /// <summary>
    /// Combo box whose items (ComboBoxExItem) show an image from ImageList in front of their
    /// text. With AutoDropDownWidth the list opens wide enough for its widest item.
    /// </summary>
    public class MComboBoxEx : ComboBox
    {
        /// <summary>
        /// Pixels before the image and between image and text; MeasureWidth also counts it once on
        /// each side.
        /// </summary>
        private const int Gap = 3;

        private ImageList _imageList;

        public MComboBoxEx()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public ImageList ImageList
        {
            get { return _imageList; }
            set
            {
                _imageList = value;
                // Item height only grows to the image height and never shrinks; a null list leaves
                // it as it is.
                if (_imageList != null && ItemHeight < _imageList.ImageSize.Height)
                {
                    ItemHeight = _imageList.ImageSize.Height;
                }
                Invalidate();
            }
        }

        public bool AutoDropDownWidth { get; set; }

        private Image GetImage(object item)
        {
            ComboBoxExItem exItem = item as ComboBoxExItem;
            // Plain objects, a missing list or an ImageIndex outside 0..Count-1 give no image, so
            // the item shows text only.
            if (exItem == null || _imageList == null || exItem.ImageIndex < 0 || exItem.ImageIndex >= _imageList.Images.Count)
            {
                return null;
            }
            return _imageList.Images[exItem.ImageIndex];
        }

        /// <summary>Room for the image (when there is an image list) plus the text.</summary>
        private int MeasureWidth(Graphics g, object item)
        {
            int width = TextRenderer.MeasureText(g, item.ToString(), Font).Width;
            if (_imageList != null)
            {
                // Example: text 80 wide and 16-pixel images give 80 + 16 + 3 + 3 * 2 = 105.
                width += _imageList.ImageSize.Width + Gap;
            }
            return width + Gap * 2;
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
            int height = Font.Height;
            if (_imageList != null)
            {
                height = Math.Max(height, _imageList.ImageSize.Height);
            }
            // Font height 15 and 16-pixel images give 16 + 2 = 18.
            e.ItemHeight = height + 2;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Index -1 gets only the background and the focus rectangle.
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                object item = Items[e.Index];
                int x = e.Bounds.Left + Gap;
                if (_imageList != null)
                {
                    Image image = GetImage(item);
                    if (image != null)
                    {
                        int y = e.Bounds.Top + (e.Bounds.Height - image.Height) / 2;
                        e.Graphics.DrawImage(image, x, y, image.Width, image.Height);
                    }
                    // The image slot is kept even when the item has no image, so the texts of all
                    // items start at the same x.
                    x += _imageList.ImageSize.Width + Gap;
                }
                Rectangle textRect = new Rectangle(x, e.Bounds.Top, Math.Max(0, e.Bounds.Right - x), e.Bounds.Height);
                TextRenderer.DrawText(e.Graphics, item.ToString(), e.Font, textRect, e.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }

        protected override void OnDropDown(EventArgs e)
        {
            if (AutoDropDownWidth)
            {
                // Starting from the box's own width, the list is never narrower than the box; e.g.
                // Width 120 and a widest item of 105 plus a 17-pixel scroll bar give 122.
                int width = Width;
                using (Graphics g = CreateGraphics())
                {
                    foreach (object item in Items)
                    {
                        width = Math.Max(width, MeasureWidth(g, item) + SystemInformation.VerticalScrollBarWidth);
                    }
                }
                DropDownWidth = width;
            }
            base.OnDropDown(e);
        }
    }
}
