namespace MLib
{
    /// <summary>
    /// The kind of window an MFormBase is (MFormBase.NDlgType); it sets the window's frame and
    /// how Escape closes it.
    /// </summary>
    public enum MFormBaseType
    {
        /// <summary>A dialog shown with ShowDialog: no task bar entry and no minimise / maximise
        /// boxes; Escape cancels it.</summary>
        Modal = 0,
        /// <summary>A tool window shown with Show over its owner: no task bar entry and no
        /// minimise box; Escape closes it.</summary>
        Modeless = 1,
        /// <summary>A resizable window (graphs, tables): sizable frame with a maximise box that
        /// cannot shrink below its designed size; Escape closes it.</summary>
        FORM_RESIZING_MODE = 2,
        /// <summary>The form keeps the settings of its own designer code.</summary>
        E_NDLG_CUSTOM = 3,
    }
}
