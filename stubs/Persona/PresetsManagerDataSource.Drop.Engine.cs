// Stands in for the native engine: the presets manager hands a dragged preset or category to the
// engine's presets holder, which moves it to its new place. The engine is not here: no presets
// holder is connected, so nothing is moved.

namespace Velmelia.Interop.Persona.Data;

public partial class PresetsManagerDataSource
{
    /// <summary>
    /// Moves the preset into the category (null: no category), before or after the target preset
    /// (null: at the end of the category).
    /// </summary>
    public void Drop(PresetItem preset, PresetCategory category, PresetItem target, bool after)
    {
    }

    /// <summary>
    /// Moves the category before or after the target category.
    /// </summary>
    public void Drop(PresetCategory category, PresetCategory target, bool after)
    {
    }
}
