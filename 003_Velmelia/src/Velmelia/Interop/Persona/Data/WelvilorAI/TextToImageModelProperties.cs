/*
 * Holds the settings that describe one text-to-image model: its name and tooltip, how many images
 * it may make and makes by default, and whether it is the default model and accepts aspect ratios
 * or styles. Each property simply reads or writes its own field.
 */
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data.WelvilorAI;

public class TextToImageModelProperties
{
    private string m_name;
    private string m_tooltip;
    private int m_maxImageCount;
    /// <summary>
    /// Stored as given, so zero or a negative value is kept, and nothing keeps it at or below
    /// m_maxImageCount.
    /// </summary>
    private int m_defaultImageCount;
    private bool m_isDefault;
    private bool m_supportsAspectRatios;
    private bool m_supportsStyles;
    public string Name
    {
        get
        {
            return m_name;
        }
        set
        {
            m_name = value;
        }
    }
    public string Tooltip
    {
        get
        {
            return m_tooltip;
        }
        set
        {
            m_tooltip = value;
        }
    }
    public int MaxImageCount
    {
        get
        {
            return m_maxImageCount;
        }
        set
        {
            m_maxImageCount = value;
        }
    }
    public int DefaultImageCount
    {
        get
        {
            return m_defaultImageCount;
        }
        set
        {
            m_defaultImageCount = value;
        }
    }
    public bool IsDefault
    {
        // U1 marshals the flag as one byte for unmanaged callers, not as the default four-byte
        // Win32 BOOL.
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return m_isDefault;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            m_isDefault = value;
        }
    }
    public bool SupportsAspectRatios
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return m_supportsAspectRatios;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            m_supportsAspectRatios = value;
        }
    }
    public bool SupportsStyles
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return m_supportsStyles;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            m_supportsStyles = value;
        }
    }
}
