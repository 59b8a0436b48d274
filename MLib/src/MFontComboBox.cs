/*
 * Fills a drop-down list with the names of installed font families that have a regular style, and
 * draws each name in the control's own Font. Measuring each item records the widest name seen so
 * far and caps the item height at a set maximum. When the list opens, the drop-down is widened to
 * that width plus padding, so its width depends on items having been measured first.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace MLib
{
    public class MFontComboBox : ComboBox
    {
        /// <summary>
        /// Pixels added to the widest measured name when the drop-down opens.
        /// </summary>
        const int PADDING_DROP_DOWN_WIDTH = 10;

        private int _nFontSize;
        /// <summary>
        /// Only ever grows, inside OnMeasureItem; it stays 0 until an item is measured, which gives
        /// a drop-down width of 10.
        /// </summary>
        private int _nMaxWidth;
        private int _nMaxHeight;


        public MFontComboBox(int nFontSize, int nMaxHeight)
        {
            IntegralHeight = false;
            Sorted = false;
            DropDownStyle = ComboBoxStyle.DropDownList;
            // Variable owner drawing makes the control call OnMeasureItem for each item, so each
            // item can have its own height and that height can be capped.
            DrawMode = DrawMode.OwnerDrawVariable;
            
            _nFontSize = nFontSize;
            _nMaxWidth = 0;
            _nMaxHeight = nMaxHeight;
            
            InitializeItems();
        }


        public MFontComboBox() : this(10, 25)
        {

        }


        /// <summary>
        /// Names are added in the order FontFamily.Families returns them, since Sorted is off, and
        /// families without a regular style are left out.
        /// </summary>
        private void InitializeItems()
        {
            FontFamily[] fontFamilies = FontFamily.Families;

            foreach (FontFamily fontFamily in fontFamilies)
            {
                if (fontFamily.IsStyleAvailable(FontStyle.Regular))
                {
                    this.Items.Add(fontFamily.Name);
                }
            }
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {          
            if (e.Index >= 0)
            {
                int nWidth = 0;
                string strAux = Items[e.Index].ToString();

                Graphics graphicsToMeasureString = CreateGraphics();

                // Height and width are truncated to whole pixels; e.g. a measured height of 30.4
                // becomes 30, which the default maximum of 25 then cuts to 25.
                e.ItemHeight = (int)graphicsToMeasureString.MeasureString(strAux, Font).Height;
                nWidth = (int)graphicsToMeasureString.MeasureString(strAux, Font).Width;
                graphicsToMeasureString.Dispose();
                
                if (nWidth > _nMaxWidth)
                {
                    _nMaxWidth = nWidth;
                }

                if (e.ItemHeight > _nMaxHeight)
                {
                    e.ItemHeight = _nMaxHeight;
                }
            }

            base.OnMeasureItem(e);
        }
        
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index >= 0)
            {
                string strAux = Items[e.Index].ToString();

                // Items without focus are painted in window colors, and the focused item is
                // painted in highlight colors.
                if ((e.State & DrawItemState.Focus) == 0) 
                {
                    e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
                    e.Graphics.DrawString(strAux, Font, SystemBrushes.WindowText, new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height));
                }
                else
                {
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
                    e.Graphics.DrawString(strAux, Font, SystemBrushes.HighlightText, new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height));
                }
            }

            base.OnDrawItem(e);
        }

        protected override void OnDropDown(EventArgs e)
        {
            DropDownWidth = _nMaxWidth + PADDING_DROP_DOWN_WIDTH;
            base.OnDropDown(e);
        }

    }
}
