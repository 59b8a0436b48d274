namespace GarbeRex
{
    /// <summary>Window messages the list views send (SendMessage).</summary>
    internal static class Win32
    {
        public const int LVM_FIRST = 0x1000;
        /// <summary>Scrolls a list view by (dx, dy) pixels.</summary>
        public const int LVM_SCROLL = LVM_FIRST + 20;
    }
}
