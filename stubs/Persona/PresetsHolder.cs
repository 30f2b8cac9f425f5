// Stands in for the native engine: the engine's holder of a family of presets (the presets that
// one tool or panel offers), which the presets manager is opened on. The engine is not here; a
// holder carries nothing of its own.

namespace Velmelia.Interop.Persona.Data;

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
}
