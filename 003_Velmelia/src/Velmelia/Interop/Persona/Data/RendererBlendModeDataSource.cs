namespace Velmelia.Interop.Persona.Data;

using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Printing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;
using Velmelia.Interop.Persona;
using System.Runtime;

[System.Reflection.DefaultMember("Item")]
public partial class RendererBlendModeDataSource : ObservableCollection<RendererBlendMode>
{
    /// <summary>
    /// Contents come from AddDefault; the three flags decide whether Erase, Mask and PassThrough
    /// entries are included.
    /// </summary>
    public RendererBlendModeDataSource([MarshalAs(UnmanagedType.U1)] bool includeErase, [MarshalAs(UnmanagedType.U1)] bool includeMask, [MarshalAs(UnmanagedType.U1)] bool includePassthrough)
    {
		AddDefault(includeErase, includeMask, includePassthrough);
	}

    /// <summary>
    /// Returns the first matching entry, or null if the mode was left out by the constructor flags.
    /// </summary>
    public RendererBlendMode? Find(RendererBlendModeType value)
    {
        foreach (var item in this)
        {
            if (item.Mode == value)
            {
                return item;
            }
        }
        return null;
    }
}
