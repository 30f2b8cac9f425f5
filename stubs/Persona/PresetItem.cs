// Stands in for the native engine: a preset, and a category of presets, in the engine's presets
// holder that the presets manager shows. The engine is not here; they carry nothing of their own.

namespace Velmelia.Interop.Persona.Data;

public class PresetItem
{
    public string Name { get; }

    /// <summary>
    /// The category the preset is listed in; PresetCategory.Empty when it belongs to none.
    /// </summary>
    public PresetCategory Category { get; }
}

public class PresetCategory
{
    /// <summary>
    /// The group of the presets that belong to no category: the manager lists them under this
    /// one instance, and hands it to the data source as no category (null).
    /// </summary>
    public static readonly PresetCategory Empty = new PresetCategory();

    public string Name { get; }
}
