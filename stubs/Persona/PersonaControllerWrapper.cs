// Stands in for the native engine's controller settings. The engine is not here: the undo limit
// and temporary file time a caller sets are kept and nothing else happens.
internal class PersonaControllerWrapper
{
    private static readonly PersonaControllerWrapper s_instance = new PersonaControllerWrapper();
    private uint m_maxUndoSteps;
    private int m_temporaryFileTime;
    private bool m_temporaryFileTimeEnabled;

    internal static PersonaControllerWrapper Get()
    {
        return s_instance;
    }

    internal void SetMaxUndoSteps(uint steps)
    {
        m_maxUndoSteps = steps;
    }

    internal void SetTemporaryFileTime(int milliseconds, bool enabled)
    {
        m_temporaryFileTime = milliseconds;
        m_temporaryFileTimeEnabled = enabled;
    }
}
