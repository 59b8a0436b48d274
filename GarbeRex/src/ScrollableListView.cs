/*
 * Adds a Scroll method to ListView that sends the list view scroll message to its own window
 * handle, and watches for horizontal scroll messages.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace GarbeRex
{
    public class ScrollableListView : ListView
    {
        private const int WM_HSCROLL = 0x114;

        [DllImport("user32", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr Handle, int msg,
                                            IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// In the LVM_SCROLL message, wParam carries the horizontal amount and lParam carries the
        /// vertical amount.
        /// </summary>
        public void Scroll(int pixelsToScrollHorizon, int pixelsToScroolVertical)
        {
            SendMessage(Handle, Win32.LVM_SCROLL, (IntPtr)pixelsToScrollHorizon, (IntPtr)pixelsToScroolVertical);
        }

        /// <summary>
        /// On WM_HSCROLL, calls OnScroll before normal processing; every message, including that
        /// one, still reaches base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_HSCROLL)
            {
                OnScroll();
            }
            base.WndProc(ref m);
        }

        private void OnScroll()
        {
        }
    }
}
