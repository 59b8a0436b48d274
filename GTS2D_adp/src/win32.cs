/*
 * Three user32 calls share one fallback switch: once any of them finds user32 or its entry point
 * missing, all later calls skip the native call and use managed code. The PostMessage fallback
 * does not run at once: it queues the caret or selection change on the text box's UI thread, and a
 * button press stores the anchor that later drag messages select from. GetCaretPos has no window
 * argument, so its fallback reads the focused text box of the active form.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GTS2D_adp
{
    /// <summary>
    /// The user32 calls TextPictureBox makes to draw over its text box. Where user32 is missing
    /// (Mono on Linux) each call does the same job in managed code: the caret blink time and
    /// position come from SystemInformation and the focused text box, and a mouse message posted to
    /// a text box moves its caret or selection to the pointed character.
    /// </summary>
    internal static class win32
    {
        /// <summary>
        /// Message numbers matched in the PostMessage fallback; MK_LBUTTON is the left-button bit
        /// in a mouse move's wParam.
        /// </summary>
        private const uint WM_MOUSEMOVE = 0x200;
        private const uint WM_LBUTTONDOWN = 0x201;
        private const uint WM_LBUTTONDBLCLK = 0x203;
        private const int MK_LBUTTON = 0x1;

        /// <summary>
        /// Static and never cleared: after the first missing-DLL or missing-entry-point exception,
        /// every later call goes straight to the managed path.
        /// </summary>
        private static bool _noUser32;
        /// <summary>Character under the last left-button press: a drag selects from there.</summary>
        private static int _dragAnchor;

        [DllImport("user32.dll", EntryPoint = "GetCaretBlinkTime")]
        private static extern uint NativeGetCaretBlinkTime();

        [DllImport("user32.dll", EntryPoint = "PostMessage")]
        private static extern bool NativePostMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", EntryPoint = "GetCaretPos")]
        private static extern bool NativeGetCaretPos(out Point lpPoint);

        public static uint GetCaretBlinkTime()
        {
            if (!_noUser32)
            {
                try { return NativeGetCaretBlinkTime(); }
                catch (DllNotFoundException) { _noUser32 = true; }
                catch (EntryPointNotFoundException) { _noUser32 = true; }
            }
            // Floored at 100 ms, so a smaller or negative system value gives 100.
            return (uint)Math.Max(SystemInformation.CaretBlinkTime, 100);
        }

        public static bool PostMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam)
        {
            if (!_noUser32)
            {
                try { return NativePostMessage(hWnd, msg, wParam, lParam); }
                catch (DllNotFoundException) { _noUser32 = true; }
                catch (EntryPointNotFoundException) { _noUser32 = true; }
            }
            // Only a text box can be driven; any other window, or a handle with no managed
            // control, returns false as a failed post would.
            TextBoxBase textBox = Control.FromHandle(hWnd) as TextBoxBase;
            if (textBox == null)
            {
                return false;
            }
            int lp = lParam.ToInt32();
            // lParam holds x in its low 16 bits and y in its high 16 bits, both signed: 0x00140032
            // gives (50, 20), and 0xFFFF gives -1.
            Point point = new Point((short)(lp & 0xFFFF), (short)((lp >> 16) & 0xFFFF));
            int index = textBox.GetCharIndexFromPosition(point);
            // Past the end, GetCharIndexFromPosition returns the last character. A point more than
            // half the font size to the right of that character's left edge moves to the end
            // instead: last character at x=40 with font size 8, so x=45 gives Text.Length.
            if (textBox.Text.Length > 0 && index == textBox.Text.Length - 1
                && point.X > textBox.GetPositionFromCharIndex(index).X + textBox.Font.Size / 2)
            {
                index = textBox.Text.Length;
            }
            // Queued like a posted message, so true is returned before the change runs.
            textBox.BeginInvoke(new MethodInvoker(delegate
            {
                if (msg == WM_LBUTTONDOWN || msg == WM_LBUTTONDBLCLK)
                {
                    textBox.Focus();
                    textBox.Select(index, 0);
                    _dragAnchor = index;
                }
                else if (msg == WM_MOUSEMOVE && (wParam.ToInt32() & MK_LBUTTON) != 0)
                {
                    // Selects from the anchor in either direction: anchor 7 and index 3 select
                    // start 3, length 4.
                    textBox.Select(Math.Min(_dragAnchor, index), Math.Abs(index - _dragAnchor));
                }
            }));
            return true;
        }

        public static bool GetCaretPos(out Point lpPoint)
        {
            if (!_noUser32)
            {
                try { return NativeGetCaretPos(out lpPoint); }
                catch (DllNotFoundException) { _noUser32 = true; }
                catch (EntryPointNotFoundException) { _noUser32 = true; }
            }
            // With empty text, neither branch below runs, so the method returns true with
            // Point.Empty.
            lpPoint = Point.Empty;
            Form form = Form.ActiveForm;
            TextBoxBase textBox = form == null ? null : form.ActiveControl as TextBoxBase;
            if (textBox == null)
            {
                return false;
            }
            int index = textBox.SelectionStart;
            // At the end of the text there is no character at the caret, so the caret goes after
            // the last one: that character's position plus its measured width.
            if (index > 0 && index == textBox.Text.Length)
            {
                Point last = textBox.GetPositionFromCharIndex(index - 1);
                Size size = TextRenderer.MeasureText(textBox.Text.Substring(index - 1, 1), textBox.Font, Size.Empty, TextFormatFlags.NoPadding);
                lpPoint = new Point(last.X + size.Width, last.Y);
            }
            else if (index < textBox.Text.Length)
            {
                lpPoint = textBox.GetPositionFromCharIndex(index);
            }
            return true;
        }
    }
}
