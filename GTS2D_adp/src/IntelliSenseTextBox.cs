/*
 * A text box that offers keyword completion in a popup list and draws syntax-coloured text through
 * a picture box laid over itself. Typed text changes start a 150 ms timer that filters the list by
 * the partial word before the caret and shows it below that word. While the list is visible, the
 * arrow and page keys are forwarded to it, and Tab or Return replaces the partial word with the
 * chosen keyword. A short key timer marks which text changes came from typing. The inner picture
 * box parses the whole text as an expression, colours each token by kind and underlines the parse
 * error.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace GTS2D_adp
{
    public class IntelliSenseTextBox : TextBox
    {
        #region Constructor & Destructor
        public IntelliSenseTextBox()
        {
            intelliSense = new IntelliSense();
            components = new System.ComponentModel.Container();
            // Native text box painting stays on; the docked picture box draws the coloured text,
            // selection and caret over it.
            this.SetStyle(ControlStyles.UserPaint, false);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);

            // inner pictureBox
            pictureBox = new IntelliSenseTextPictureBox(this, intelliSense);
            Controls.Add(pictureBox);
            pictureBox.Dock = DockStyle.Fill;

            // inner form
            intelliSenseForm = new IntelliSenseListForm(this, intelliSense);

            timer = new Timer();
            // Delay between the first typed change and the popup appearing, so that fast typing
            // does not reopen the list on every key.
            timer.Interval = 150;
            timer.Tick += new EventHandler(timer_Tick);

            bKeyPressed = false;
            keyTimer = new Timer();
            // The flag set in OnKeyPress lasts only until this timer's next tick, so only text
            // changes arriving just after a key press count as typed.
            keyTimer.Interval = 1;
            keyTimer.Tick += new EventHandler(keyTimer_Tick);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion


        #region Public Properties & Methods
        public IntelliSense IntelliSense
        {
            get { return intelliSense; }
        }

        public bool UseKeyWordColor
        {
            // True only when at least one keyword colour has been registered.
            get { return pictureBox.UseKeyWordColor; }
        }

        public bool UseSeparatorColor
        {
            // True only when the separator colour has been set to something other than the text
            // box's foreground colour.
            get { return pictureBox.UseSeparatorColor; }
        }

        public Dictionary<int, Color> KeyWordColors
        {
            // Returns the picture box's live dictionary, so callers add or remove colours by
            // changing it directly.
            get { return pictureBox.KeyWordColors; }
        }

        public Color SeparatorColor
        {
            get { return pictureBox.SeparatorColor; }
            set { pictureBox.SeparatorColor = value; }
        }

        public void AddKeyWords(List<KeyWord> lstKeyWord)
        {
            intelliSense.AddKeyWords(lstKeyWord);
        }

        public void DelKeyWords(List<KeyWord> lstKeyWord)
        {
            intelliSense.DelKeyWords(lstKeyWord);
        }

        public void AddKeyWord(KeyWord keyWord)
        {
            intelliSense.AddKeyWord(keyWord);
        }

        public void DelKeyWord(KeyWord keyWord)
        {
            intelliSense.DelKeyWord(keyWord);
        }

        public void DelKeyWords_StartsWith(string text)
        {
            intelliSense.DelKeyWords_StartsWith(text);
        }

        public void DelKeyWords_Contains(string text)
        {
            intelliSense.DelKeyWords_Contains(text);
        }

        public bool AddSeparator(char c)
        {
            return intelliSense.AddSeparator(c);
        }

        public bool DelSeparator(char c)
        {
            return intelliSense.DelSeparator(c);
        }
        #endregion


        #region Private / Protected Methods & Variables
        private IntelliSense intelliSense;
        private IntelliSenseListForm intelliSenseForm;
        private Timer timer;
        private IntelliSenseTextPictureBox pictureBox;

        private System.ComponentModel.Container components;

        /// <summary>
        /// The list is hidden even when no keyword is selected.
        /// </summary>
        private void ReplaceSelectedKeyWord()
        {
            KeyWord keyword = intelliSenseForm.GetSelectedKeyWord();
            if (keyword != null) {
                int newSelectPoint = 0;
                // IntellisenseText builds the new text with the keyword inserted at the caret and
                // reports the caret position to restore through newSelectPoint.
                Text = intelliSense.IntellisenseText(Text, SelectionStart, keyword, ref newSelectPoint);
                SelectionStart = newSelectPoint;
            }
            intelliSenseForm.Hide();
        }

        private string GetTextForIntellisense()
        {
            return intelliSense.GetTextForIntellisense(Text, SelectionStart);
        }

        private void UpdateList()
        {
            string strSearch = GetTextForIntellisense();
            intelliSenseForm.UpdateList(strSearch);
            // Hides the popup when filtering leaves nothing to offer, so an open list closes once
            // the typed word no longer matches.
            if (intelliSenseForm.IsListEmpty())
                intelliSenseForm.Hide();
        }

        private void ShowList()
        {
            if (intelliSenseForm.IsListEmpty())
                return;

            string str = GetTextForIntellisense();
            // Anchors the popup at the start of the partial word: with the caret at 10 and search
            // text "ab", the point for character 8 is used, moved down by the control's height and
            // converted to screen coordinates.
            Point point = GetPositionFromCharIndex(SelectionStart - str.Length);
            point.Y += Height;
            point = PointToScreen(point);
            intelliSenseForm.Location = point;
            // Passing this text box as owner keeps the popup above the form that holds it.
            intelliSenseForm.Show(this);
        }

        /// <summary>
        /// Stopped first so the list is filtered and shown once per typing pause and not on every
        /// tick.
        /// </summary>
        private void timer_Tick(Object sender, EventArgs e)
        {
            timer.Stop();
            UpdateList();
            ShowList(); 
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (intelliSenseForm.Visible) {
                // Modifiers are stripped so that, for example, Shift+Tab or Ctrl+Enter also
                // accepts the keyword and Ctrl+Down also moves in the list.
                bool bControl = (keyData & Keys.Control) == Keys.Control;
                if (bControl) {
                    keyData = (keyData & ~Keys.Control);
                }

                bool bShift = (keyData & Keys.Shift) == Keys.Shift;
                if (bShift) {
                    keyData = (keyData & ~Keys.Shift);
                }

                bool bAlt = (keyData & Keys.Alt) == Keys.Alt;
                if (bAlt) {
                    keyData = (keyData & ~Keys.Alt);
                }

                if ((keyData == Keys.Tab) || (keyData == Keys.Return)) {
                    ReplaceSelectedKeyWord();
                    return true;
                }

                switch (keyData) {
                case Keys.Up:
                case Keys.Down:
                case Keys.PageUp:
                case Keys.PageDown:
                    // The list form is activated and the key is sent again through SendKeys so the
                    // list moves its selection; returning true keeps the caret in the text box
                    // from moving.
                    intelliSenseForm.Activate();
                    if (keyData == Keys.Up) {
                        SendKeys.Send("{UP}"); 
                    }
                    else if (keyData == Keys.Down) {
                        SendKeys.Send("{DOWN}");
                    }
                    else if (keyData == Keys.PageUp) {
                        SendKeys.Send("{PGUP}");
                    }
                    else if (keyData == Keys.PageDown) {
                        SendKeys.Send("{PGDN}");
                    }
                    return true;
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.Escape:
                    // These keys close the list but still reach the base handler, so the caret
                    // moves or Escape is processed as usual.
                    intelliSenseForm.Hide();
                    break;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        // For Japanese IME
        private bool bKeyPressed;
        private Timer keyTimer;

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Marks the upcoming text change as typed; the key timer clears the mark on its next
            // tick.
            base.OnKeyPress(e);
            keyTimer.Start();
            bKeyPressed = true;
        }

        private void keyTimer_Tick(Object sender, EventArgs e)
        {
            bKeyPressed = false;
            keyTimer.Stop();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            // Text set from code, such as the replacement in ReplaceSelectedKeyWord, neither opens
            // nor refreshes the list.
            if (!bKeyPressed)
                return;

            // An open list is filtered at once; a closed one waits for the timer so it appears
            // only after a pause.
            if (intelliSenseForm.Visible) {
                UpdateList();
            }
            else {
                timer.Start();
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            intelliSenseForm.Hide();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Keeps the overlay the same size as the text box, in addition to docking.
            pictureBox.Size = Size;
            Invalidate();
        }

        protected override void OnGiveFeedback(GiveFeedbackEventArgs gfbevent)
        {
            base.OnGiveFeedback(gfbevent);
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // check is mouse pointing on inner pictureBox
            Point p = Cursor.Position;
            // The screen cursor position is converted to the form's client coordinates and
            // compared with Bounds; the leave event is suppressed while the pointer is still
            // inside, because the docked picture box covers the text box and entering it counts as
            // leaving.
            Form parent = FindForm();
            p = parent.PointToClient(p);
            if (!Bounds.Contains(p)) {
                base.OnMouseLeave(e);
            }
        }

        protected override void OnChangeUICues(UICuesEventArgs e)
        {
            base.OnChangeUICues(e);
            Invalidate();
        }

        protected override void WndProc(ref Message m)
        {
            // Native processing runs first, so each repaint of the overlay happens after the text
            // box has drawn.
            base.WndProc(ref m);

            if (m.Msg == 0x0F) { // WM_PAINT
                pictureBox.Invalidate(); // show caret of inner pictureBox
            }
            else if ((m.Msg == 0x0114) || (m.Msg == 0x0115)) { // WM_HSCROLL, WM_VSCROLL
                Invalidate(); // not need when inner pictureBox paint caret
            }
            else if (m.Msg == 0x0200) { // WM_MOUSEMOVE
                // A non-zero WParam means a mouse button or modifier key is held during the move,
                // as when dragging a selection.
                if (m.WParam.ToInt32() != 0)
                    Invalidate(); // not need when inner pictureBox paint mouse-drag select
            }
        }

        #endregion


        #region Inner Classes
        /// <summary>
        /// Overlay that paints coloured expression text, then the selection, then the caret, so the
        /// caret is drawn last on top.
        /// </summary>
        class IntelliSenseTextPictureBox : TextPictureBox
        { 
            private IntelliSense intelliSense;

            private Dictionary<int, Color> dicKeyWordColors;

            private Color separatorColor;

            public bool UseKeyWordColor
            {
                // Reported through the outer text box; the dictionary is not read while painting.
                get { return dicKeyWordColors.Count > 0; }
            }

            public bool UseSeparatorColor
            {
                get { return separatorColor != TextBox.ForeColor; }
            }

            public Dictionary<int, Color> KeyWordColors
            {
                get { return dicKeyWordColors; }
            }

            public Color SeparatorColor
            {
                get { return separatorColor; }
                set { separatorColor = value; }
            }

            public IntelliSenseTextPictureBox(IntelliSenseTextBox textBox, IntelliSense intelliSense) : base(textBox)
            {
                this.intelliSense = intelliSense;

                dicKeyWordColors = new Dictionary<int, Color>();

                // Starting equal to the text colour makes UseSeparatorColor false until a
                // different colour is set.
                separatorColor = textBox.ForeColor;
            }

            protected override void CustomPaint(Graphics g)
            {
                DrawIntelliSenseText(g);
                DrawSelection(g);
                DrawCaret(g);
            }

            private void DrawIntelliSenseText(Graphics g)
            {
                if (TextBox.Text.Length == 0) {
                    return;
                }

                DBAdapter dbAdp = DBAdapter.GetDocPoint();

                // Variable names the parser should accept are taken from keywords of kind
                // kVariable with their square brackets trimmed, so "[Speed]" becomes "Speed"; two
                // keywords that trim to the same name make Add throw.
                Dictionary<String, UInt32> vars = new Dictionary<String, UInt32>();
                IEnumerator<KeyWord> it = intelliSense.GetKeyWordEnumerator();
                while (it.MoveNext()) {
                    if (it.Current.Type == KeyWord.KeyWordType.kVariable) {
                        vars.Add(it.Current.ToString().Trim(new Char[] { '[', ']' }), 0);
                    }
                }
                List<gdbAdapter.RescToken> tokenArray = new List<gdbAdapter.RescToken>();
                gdbAdapter.RescToken.ErrorCode errCode = default(gdbAdapter.RescToken.ErrorCode);
                int errorPos = 0;
                int errorLen = 0;
                // The parser fills tokenArray with the tokens it recognised and, on failure,
                // reports the error kind, start position and length through the ref arguments.
                bool bParseExprResult = dbAdp.postAdapter.ParseExpression(TextBox.Text, vars, tokenArray, ref errCode, ref errorPos, ref errorLen);
                if (!bParseExprResult) {
                    // An empty expression draws nothing, while any other parse failure tints the
                    // background to mark the text as invalid and still draws the tokens that were
                    // found.
                    if (errCode == gdbAdapter.RescToken.ErrorCode.kEC_ExpressionEmpty)
                        return;
                    g.Clear(Color.MistyRose);
                }
                foreach (gdbAdapter.RescToken token in tokenArray) {
                    Color coloToDraw = Color.Black;
                    if (token.IsFunction()) {
                        coloToDraw = Color.MediumBlue;
                    }
                    else if (token.IsOperator()) {
                        coloToDraw = Color.DarkGoldenrod;
                    }
                    else if (token.IsParen()) {
                        coloToDraw = Color.DimGray;
                    }
                    else if (token.IsSymbol()) {
                        coloToDraw = Color.Firebrick;
                    }
                    else if (token.IsValue()) {
                        coloToDraw = Color.ForestGreen;
                    }
                    else {
                        // Tokens of any other kind are not drawn by the overlay.
                        continue;
                    }
                    DrawSubText(g, token.Index ,token.Length, coloToDraw, Color.Transparent);
                }
                if (!bParseExprResult) {
                    if (errCode == gdbAdapter.RescToken.ErrorCode.kEC_MismatchedParen) {
                        // For unbalanced parentheses the error span runs to the end of the text:
                        // with 12 characters and errorPos 5, errorLen becomes 7, and that tail is
                        // redrawn in black before it is underlined.
                        errorLen = TextBox.Text.Length - errorPos;
                        DrawSubText(g, errorPos, errorLen, Color.Black, Color.Transparent);
                    }
                    // 根据 errorPos 与 errorLen 找到需要用波浪线标注的部分进行标注
                    DrawUnderlineError(g, errorPos, errorLen, Color.Red);
                }
            }

            /// <summary>
            /// String equality that can ignore case under the current culture.
            /// </summary>
            private class Comparer : IEqualityComparer<String>
            {
                private bool ignoreCase;

                public Comparer(bool ignoreCase)
                {
                    this.ignoreCase = ignoreCase;
                }

                public bool Equals(String x, String y)
                {
                    return x.Equals(y, ignoreCase ? StringComparison.CurrentCultureIgnoreCase : StringComparison.CurrentCulture);
                }

                public int GetHashCode(String obj)
                {
                    // With ignoreCase, strings differing only in case get the same hash, matching
                    // the case-insensitive Equals.
                    return ignoreCase ? obj.ToUpper().GetHashCode() : obj.GetHashCode();
                }
            }

        } // class IntelliSenseTextPictureBox
        #endregion
    }
}
