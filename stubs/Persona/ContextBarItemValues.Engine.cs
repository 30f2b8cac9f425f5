// Stands in for the native engine: the half of the context bar items that reads the current
// tool's settings from the engine and hands the user's choice back to it (fill context and
// content type, spiral style and its names, corner radius, dodge range, hatch colours, artboard
// height, text kerning, leading, tracking, baseline, language, script, font size, panorama
// apply). The engine is not here: a choice goes nowhere, and a read gives back what the item
// holds (its selected item's value, its colour), never a value of the engine's own.
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Colours;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Interop.Persona.Units;

internal partial class FillContextComboBox
{
    /// <summary>
    /// The context type of the selected item; the engine's tool would give its own.
    /// </summary>
    private Affinity.FillContextType GetContextType()
    {
        return m_selectedItem != null && m_selectedItem.Data is Affinity.FillContextType contextType ? contextType : default(Affinity.FillContextType);
    }
}

public partial class SpiralStyleContextBarItem
{
    /// <summary>
    /// The engine names each style in the user's language; with no engine there is no name.
    /// </summary>
    private string GetStyleName(Geometry.ShapeSpiral.Style style)
    {
        return null;
    }

    private void SetStyle(Item item, [MarshalAs(UnmanagedType.U1)] bool preview)
    {
    }
}

namespace Velmelia.Interop.Persona.UserInterface
{
    public partial class RadiusUnitEditorContextBarItem
    {
        /// <summary>
        /// The engine reads the radius of the corner from the current tool.
        /// </summary>
        private void Update(CornerPosition cornerPosition)
        {
        }
    }

    internal partial class DodgeBrushRangeComboBox
    {
        private RasterTools.RasterDodgeBrushCommand.Range GetRange()
        {
            return m_selectedItem != null && m_selectedItem.Data is RasterTools.RasterDodgeBrushCommand.Range range ? range : default(RasterTools.RasterDodgeBrushCommand.Range);
        }
    }

    internal partial class ContentTypeComboBox
    {
        private ContentType GetContentType()
        {
            return m_selectedItem != null && m_selectedItem.Data is ContentType contentType ? contentType : default(ContentType);
        }
    }

    internal partial class ContextComboBox
    {
        private Affinity.FillContextType GetContextType()
        {
            return m_selectedItem != null && m_selectedItem.Data is Affinity.FillContextType contextType ? contextType : default(Affinity.FillContextType);
        }
    }

    internal partial class HatchFillColourContextBarItem
    {
        public HatchFillColourContextBarItem(string text, Colour colour)
            : base(text, colour)
        {
        }

        /// <summary>
        /// The engine gives the hatch colour of the tool; the stand-in gives the item's own.
        /// </summary>
        private Colour GetCurrentColour()
        {
            return Colour;
        }

        protected override void OnColourChanged(IColourContext colour, bool preview)
        {
        }
    }

    internal partial class HatchStrokeColourContextBarItem
    {
        public HatchStrokeColourContextBarItem(string text, Colour colour)
            : base(text, colour)
        {
        }

        private Colour GetCurrentColour()
        {
            return Colour;
        }

        protected override void OnColourChanged(IColourContext colour, bool preview)
        {
        }
    }

    public partial class GradientNodeFillPopupContextBarItem
    {
        protected override void OnColourChanged(IColourContext colour, bool preview)
        {
        }
    }

    internal partial class ArtboardHeightEditor
    {
        /// <summary>
        /// The engine reads the artboard's height from the current tool.
        /// </summary>
        private void UpdateFromTool()
        {
        }
    }

    public partial class KerningComboBoxContextBarItem
    {
        private void SetKerning(string text, [MarshalAs(UnmanagedType.U1)] bool preview)
        {
        }
    }

    public partial class LeadingOverrideComboBoxContextBarItem
    {
        private void SetLeadingOverride(string text, [MarshalAs(UnmanagedType.U1)] bool preview)
        {
        }
    }

    public partial class TrackingComboBoxContextBarItem
    {
        private void SetTracking(UnitValue value, [MarshalAs(UnmanagedType.U1)] bool preview)
        {
        }
    }

    public partial class BaselineComboBoxContextBarItem
    {
        private void SetBaseline(UnitValue value, [MarshalAs(UnmanagedType.U1)] bool preview)
        {
        }
    }

    internal partial class TypographyLanguageComboBoxContextBarItem
    {
        private void SetLanguage(Item item, [MarshalAs(UnmanagedType.U1)] bool preview)
        {
        }
    }

    internal partial class TypographyScriptComboBoxContextBarItem
    {
        private void SetScript(Item item, [MarshalAs(UnmanagedType.U1)] bool preview)
        {
        }
    }

    public partial class LanguageComboBoxContextBarItem
    {
        private void SetLanguage(Item item, [MarshalAs(UnmanagedType.U1)] bool preview)
        {
        }
    }

    internal partial class HyphenationLanguageComboBoxContextBarItem
    {
        private void SetLanguage(Item item, [MarshalAs(UnmanagedType.U1)] bool preview)
        {
        }
    }

    internal partial class FontSizeComboBoxContextBarItem
    {
        /// <summary>
        /// The engine applies the size to the selected text and tells whether it took it; with no
        /// engine there is no text to take it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool SetSize(UnitValue value, [MarshalAs(UnmanagedType.U1)] bool preview, Kernel.UnitValue.UnitType unitType)
        {
            return false;
        }
    }

    public abstract partial class PanoramaToolContextBarItems
    {
        /// <summary>
        /// The engine stitches the panorama into the current texture.
        /// </summary>
        public static void Apply()
        {
        }
    }
}
