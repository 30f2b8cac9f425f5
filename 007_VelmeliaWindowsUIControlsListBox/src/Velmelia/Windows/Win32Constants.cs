namespace Velmelia.Windows
{
    /// <summary>
    /// Window message numbers that the windows of the program handle themselves.
    /// </summary>
    public static class Win32Constants
    {
        /// <summary>The user is sizing the window (sent while dragging a border).</summary>
        public const int WM_SIZING = 0x0214;
    }
}
