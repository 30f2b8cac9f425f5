namespace Velmelia.Win32
{
    /// <summary>
    /// The standard clipboard formats, valued as their Windows format ids (CF_*). Html has no fixed
    /// id (Windows registers "HTML Format" at run time), so its value lies outside the 16-bit ids
    /// and Clipboard looks the registered id up for it.
    /// </summary>
    public enum ClipboardFormat : uint
    {
        MetafilePict = 3,
        Dib = 8,
        Wave = 12,
        UnicodeText = 13,
        EnhMetafile = 14,
        EnhancedMetafile = 14,
        HDrop = 15,
        DibV5 = 17,
        BitmapV5 = 17,
        Html = 0x10000
    }
}
