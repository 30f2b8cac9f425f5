// Stands in for the native engine: the half of the typography preview commands that asks the
// engine for the selected font's alternate glyphs under a feature prefix and draws a preview of
// each. The engine is not here: no font offers alternates, so the preview list is empty.

namespace Velmelia.Interop.Persona.Data
{
    using System.Collections.Generic;

    public abstract partial class TypographyCommandWithPreviews
    {
        /// <summary>
        /// Builds the previews of the features under the given prefix.
        /// </summary>
        protected void CreateContextMenu(uint prefix)
        {
            m_items = new List<PreviewMenuItem>();
        }

        /// <summary>
        /// Builds the previews of the alternate category under the given prefix.
        /// </summary>
        protected void CreateContextMenuForAlternateCategory(uint prefix)
        {
            m_items = new List<PreviewMenuItem>();
        }
    }
}
