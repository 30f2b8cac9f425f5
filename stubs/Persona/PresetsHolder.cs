// Stands in for the native engine: the engine's holder of a family of presets (the presets that
// one tool or panel offers), which the presets manager is opened on. The engine is not here; a
// holder carries nothing of its own, so the manager lists no preset.

namespace Velmelia.Interop.Persona.Data;

using System;
using System.Collections.Generic;

public class PresetsHolder
{
}

public partial class PresetsManagerDataSource
{
    private PresetsHolder m_holder;

    /// <summary>
    /// Connects the manager to the engine's holder of the presets that it manages.
    /// </summary>
    public void Init(PresetsHolder holder)
    {
        m_holder = holder;
    }

    /// <summary>
    /// The presets of the connected holder, each in its category.
    /// </summary>
    public IEnumerable<PresetItem> Presets
    {
        get { return Array.Empty<PresetItem>(); }
    }
}
