namespace Velmelia.Win32
{
    /// <summary>
    /// The standard clipboard formats, valued as their Windows format ids (CF_*).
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
        BitmapV5 = 17
    }
}
