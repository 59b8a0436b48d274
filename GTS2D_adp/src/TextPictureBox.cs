/*
 * Paints the text of a separate TextBox onto a PictureBox, drawing the characters, the selection
 * highlight and a blinking caret itself at positions taken from that TextBox. The TextBox's key
 * and focus events invalidate the picture, and a timer created on focus flips caretState to blink
 * the caret. Mouse button and move messages are posted on to the parent window and still reach the
 * base class. OnPaint draws the full text first, then the selection over it, then the caret, so
 * later layers cover earlier ones; a helper draws a zigzag underline beneath a range of
 * single-line text.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
namespace GTS2D_adp
{
    public class TextPictureBox : PictureBox
    {
        /// <summary>
        /// The TextBox whose text, selection, font and colours are rendered; it is set once by the
        /// constructor.
        /// </summary>
        TextBox textBox;
        public TextBox TextBox
        {
            get { return textBox; }
        }

        Timer caretTimer;
        /// <summary>
        /// Whether the caret is in its visible phase; key presses and left clicks force it back on
        /// so the caret stays visible while typing.
        /// </summary>
        bool caretState = true;

        public TextPictureBox(TextBox textBox)
        {
            this.textBox = textBox;
            this.textBox.KeyDown += new KeyEventHandler(textBox_KeyDown);
            this.textBox.KeyPress += new KeyPressEventHandler(textBox_KeyPress);
            this.textBox.GotFocus += new EventHandler(textBox_GotFocus);
            this.textBox.LostFocus += new EventHandler(textBox_LostFocus);
            // Not selectable, so this control does not take focus from the TextBox; user painting
            // with double buffering avoids flicker from the frequent invalidations.
            this.SetStyle(ControlStyles.Selectable, false);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.Cursor = null;
            this.Enabled = true;
            this.SizeMode = PictureBoxSizeMode.Normal;
        }

        void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            caretState = true;
            this.Invalidate();
        }

        void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.Invalidate();
        }

        void textBox_GotFocus(object sender, EventArgs e)
        {
            // A new timer is made on each focus gain and disposed on focus loss.
            caretTimer = new System.Windows.Forms.Timer();
            int blinkTime = (int)win32.GetCaretBlinkTime();
            caretTimer.Tick += new EventHandler(caretTimer_Tick);
            // The blink time is used as a millisecond interval; zero or less leaves the timer off
            // and the caret permanently shown.
            if (blinkTime > 0)
            {
                caretTimer.Interval = blinkTime;
                caretTimer.Enabled = true;
            }
            else
            {
                caretState = true;
            }
        }

        void caretTimer_Tick(object sender, EventArgs e)
        {
            // Each tick flips the caret between shown and hidden and repaints.
            caretState = !caretState;
            this.Invalidate();
        }

        void textBox_LostFocus(object sender, EventArgs e)
        {
            // Repaints so the caret and selection, drawn only while the TextBox is focused, can
            // disappear.
            this.Invalidate();
            caretTimer.Dispose();
        }


        protected override void WndProc(ref Message m)
        {
            // Deal with some messages and pass rest to base.
            if (m.Msg == 0x201 /*WM_LBUTTONDOWN*/)
            {
                // Posting hands the click to the parent window asynchronously; the message still
                // reaches base.WndProc below.
                win32.PostMessage(Parent.Handle, (uint)m.Msg, m.WParam, m.LParam);
                // The caret is forced on so it shows at once after the click.
                caretState = true;
                this.Invalidate();
            }
            else if (m.Msg == 0x204 /*WM_RBUTTONDOWN*/)
            {
                win32.PostMessage(Parent.Handle, (uint)m.Msg, m.WParam, m.LParam);
                this.Invalidate();
            }
            else if (m.Msg == 0x203 /*WM_LBUTTONDBLCLK*/)
            {
                win32.PostMessage(Parent.Handle, (uint)m.Msg, m.WParam, m.LParam);
                this.Invalidate();
            }
            else if (m.Msg == 0x2A3 /*WM_MOUSELEAVE*/)
            {
                win32.PostMessage(Parent.Handle, (uint)m.Msg, m.WParam, m.LParam);
            }
            else if (m.Msg == 0x200 /*WM_MOUSEMOVE*/)
            {
                win32.PostMessage(Parent.Handle, (uint)m.Msg, m.WParam, m.LParam);
            }
            else if (m.Msg == 0x202 /*WM_LBUTTONUP*/)
            {
                // Only repaints, so a finished drag selection shows; the button-up is not
                // forwarded.
                this.Invalidate();
            }

            base.WndProc(ref m);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            CustomPaint(pe.Graphics);
        }

        protected virtual void CustomPaint(Graphics g)
        {
            // Draws every character in the TextBox colours before the selection and caret are
            // layered on top.
            DrawSubText(g, 0, textBox.Text.Length, textBox.ForeColor, Color.Transparent);
            DrawSelection(g);
            DrawCaret(g);
        }

        protected Point GetPositionFromCharIndex(Graphics g, int idx)
        {
            // Indices past the end and empty text both map to the origin.
            if (idx > textBox.Text.Length || textBox.Text.Length == 0)
            {
                return new Point(0, 0);
            }

            Point p;
            // The end position has no character of its own, so it is the last character's position
            // plus that character's measured width.
            if (idx == textBox.Text.Length)
            {
                p = textBox.GetPositionFromCharIndex(idx - 1);
                // The cast keeps the low 16 bits as a signed value, so an X reported as 65531
                // becomes -5.
                p.X = (short)p.X;
                p.X = p.X + MeasureText(g, textBox.Text.Substring(idx - 1, 1)).Width;
            }
            else
            {
                p = textBox.GetPositionFromCharIndex(idx);
                p.X = (short)p.X;
            }
            // Drawing is shifted down one pixel.
            p.Y += 1;

            return p;
        }

        protected void DrawSelection(Graphics g)
        {
            // Selection and caret are drawn only while the TextBox has focus.
            if (!textBox.Focused)
                return;

            if (textBox.SelectionLength == 0)
                return;

            DrawSubText(g, textBox.SelectionStart, textBox.SelectionLength, SystemColors.HighlightText, SystemColors.Highlight);
        }

        protected void DrawCaret(Graphics g)
        {
            if (!textBox.Focused)
                return;

            if (!caretState)
                return;

            Point p;
            // The caret position comes from win32.GetCaretPos; if that call fails, nothing is
            // drawn.
            if (!win32.GetCaretPos(out p))
                return;

            Size cs = GetCaretSize(g);
            Rectangle r = new Rectangle(p.X, p.Y, cs.Width, cs.Height);
            g.FillRectangle(new SolidBrush(textBox.ForeColor), r);
        }

        protected TextFormatFlags GetFormatFlags()
        {
            // Flags are read from the parent control viewed as a TextBox, not from the textBox
            // field.
            TextBox textBox = Parent as TextBox;

            TextFormatFlags formatFlags = TextFormatFlags.NoPrefix | TextFormatFlags.TextBoxControl | TextFormatFlags.NoPadding;
            // Single-line text is laid out on one line without clipping; the right-to-left flag is
            // added when the TextBox is right-to-left.
            if (!textBox.Multiline)
            {
                formatFlags |= TextFormatFlags.SingleLine;
                formatFlags |= TextFormatFlags.NoClipping;

            }
            if (textBox.RightToLeft == RightToLeft.Yes)
            {
                formatFlags |= TextFormatFlags.RightToLeft;
            }

            return formatFlags;
        }

        protected Size GetCaretSize(Graphics g)
        {
            Size extent = MeasureText(g, "X");  // standard character
            extent.Width /= 9;                  // insertion tick is 1/9 the width of a standard character
            // Adding one keeps the caret visible for small fonts: an X 8 pixels wide gives 0 + 1 =
            // 1, and one 18 pixels wide gives 2 + 1 = 3.
            extent.Width += 1;
            return extent;
        }

        protected Size MeasureText(Graphics g, string text)
        {
            TextFormatFlags formatFlags = GetFormatFlags();

            // Both strings end with '.', so the difference of the two widths is the width of text
            // alone, with trailing spaces counted; the height is that of the combined string.
            Size s1 = TextRenderer.MeasureText(g, ".", textBox.Font, textBox.ClientSize, formatFlags);
            Size s2 = TextRenderer.MeasureText(g, text + ".", textBox.Font, textBox.ClientSize, formatFlags);
            return new Size(s2.Width - s1.Width, s2.Height);
        }

        protected void DrawSubText(Graphics g, int idx, int length, Color fc, Color bc)
        {
            Size caretSize = GetCaretSize(g);
            // Multiline text may wrap, so each character is drawn at its own position; single-line
            // text is drawn as one run from its first character's position.
            if (textBox.Multiline)
            {
                for (int i = 0; i < length; i++)
                {
                    Point p = GetPositionFromCharIndex(g, idx + i);

                    TextRenderer.DrawText(g, textBox.Text.Substring(idx + i, 1), textBox.Font, p, fc, bc, GetFormatFlags());
                }
            }
            else
            {
                string str = textBox.Text.Substring(idx, length);
                Point p = GetPositionFromCharIndex(g, idx);

                TextRenderer.DrawText(g, str, textBox.Font, p, fc, bc, GetFormatFlags());
            }
        }

        protected void DrawUnderlineError(Graphics g, int idx, int length, Color c)
        {
            Pen pen = new Pen(c);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;//점선

            if (textBox.Multiline)
            {
                bool isFirst = true;
                Point p, l = new Point();
                for (int i = 0; i < length; i++)
                {
                    if (isFirst)
                    {
                        p = GetPositionFromCharIndex(g, idx + i);
                        isFirst = false;
                    }
                    else
                    {
                        l = GetPositionFromCharIndex(g, idx + i);
                    }                    
                }
            }
            else
            {
                string str = textBox.Text.Substring(idx, length);
                Point p = GetPositionFromCharIndex(g, idx);
                Size s = MeasureText(g, str);
                // The underline is a 2-pixel-high band just below the text's measured height.
                DrawUnderlineError(g, new Rectangle(p.X, p.Y + s.Height, s.Width, 2), c);
            }
        }

        protected void DrawUnderlineError(System.Drawing.Graphics g, System.Drawing.Rectangle rect, System.Drawing.Color c)
        {
            // Zero width draws nothing, and zero height draws a straight line.
            if (rect.Width == 0) return;

            Pen pen = new Pen(c);

            if (rect.Height == 0)
            {
                g.DrawLine(pen, rect.X, rect.Y, rect.Right, rect.Y);

                return;
            }

            // Vertices are spaced one height apart and alternate between the top and bottom edges,
            // with one extra for a partial last segment. Width 5 and height 2 give 5/2+2 = 4
            // points at x 0, 2, 4, 6; width 4 gives 4/2+2-1 = 3 points at x 0, 2, 4.
            int nCount = (rect.Width / rect.Height) + 2;
            if (rect.Width % rect.Height == 0) nCount = nCount - 1;

            System.Drawing.Point[] pts = new System.Drawing.Point[nCount];

            for (int i = 0; i < nCount; i++)
            {
                pts[i] = new System.Drawing.Point(rect.X + i * rect.Height, (i % 2 == 0) ? rect.Top : rect.Bottom);
            }

            for (int i = 0; i < nCount; i++)
            {
                // A vertex past the right edge is moved back along its 45-degree segment: in the
                // width 5 example the bottom point at x 6 gets offset -1 and lands at x 5, one
                // pixel above the bottom.
                if (pts[i].X > rect.Right)
                {
                    int nOffset = rect.Right - pts[i].X;

                    pts[i].X += nOffset;
                    pts[i].Y += (i % 2 == 0) ? -nOffset : nOffset;
                }
            }

            g.DrawLines(pen, pts);
        }

    }
}
