// Stands in for the native engine: the half of the reflected items that writes the value edited
// in the interface back into the engine's reflected item (as a preview while the user drags, as
// the final value at the end), and that re-reads an item from the engine. The engine is not here:
// no reflected item stands behind these wrappers, so a write goes nowhere and the managed value
// stays as the interface set it.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{
    public partial class ColourReflectedItem
    {
        private void SetValueFromFill([MarshalAs(UnmanagedType.U1)] bool preview)
        {
        }
    }

    public partial class RGBColourReflectedItem
    {
        private void SetValueFromColour([MarshalAs(UnmanagedType.U1)] bool preview)
        {
        }
    }

    public partial class FillReflectedItem
    {
        private void SetValueFromFill([MarshalAs(UnmanagedType.U1)] bool preview)
        {
        }
    }

    public partial class OptionalFillReflectedItem
    {
        private void SetValueFromFill([MarshalAs(UnmanagedType.U1)] bool preview)
        {
        }

        private void OnIsSetChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {
        }
    }

    public partial class TransparencyReflectedItem
    {
        private void OnFillChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {
        }
    }

    public partial class FontColourPaletteReflectedItem
    {
        private void SetValue(FontColourPaletteDataSource value, [MarshalAs(UnmanagedType.U1)] bool preview)
        {
        }
    }

    public partial class GlyphStringReflectedItem
    {
        /// <summary>
        /// The engine takes the tokens into its reflected glyph string; the stand-in keeps them as
        /// the item's tokens, without running the change handler again.
        /// </summary>
        private void SetTokens(List<object> value, [MarshalAs(UnmanagedType.U1)] bool user, [MarshalAs(UnmanagedType.U1)] bool toEngine)
        {
            if (m_tokens != value)
            {
                m_tokens = value;
                OnPropertyChanged("Tokens");
            }
        }

        private void OnFontChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {
        }

        private void OnUseSelectedFontChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {
        }

        private void PostSet([MarshalAs(UnmanagedType.U1)] bool preview)
        {
        }
    }

    public partial class FontStylesReflectedItem
    {
        /// <summary>
        /// The engine lists the font's styles again from its font cache; there is no cache here.
        /// </summary>
        private void NotificationService_OnFontCacheChanged(object sender, EventArgs e)
        {
        }
    }
}
