// Stands in for the native engine: a uid list query, the develop preset manager's category
// lookup and the licence manager's Pro check. The engine is not here: a uid list that no engine
// fills holds no uid, there is no develop preset to find a category for (0, no category), and the
// licence check stays in force: the stand-in holds no licence, so Pro is never activated.

internal static unsafe class UidListMethods
{
    internal static bool ContainsUid(uint uid, global::Velmelia.Interop.Persona.Data.NativeLayouts.UidList* uids)
    {
        return false;
    }
}

namespace Velmelia.Interop.Persona.Data
{
    internal static class DevelopPresetMgrWrapper
    {
        internal static uint GetCategoryUID(uint presetUid)
        {
            return 0;
        }
    }
}

namespace Velmelia.Interop.Persona
{
    internal sealed class LicenseManager
    {
        private static readonly LicenseManager s_instance = new LicenseManager();

        internal static LicenseManager Instance
        {
            get { return s_instance; }
        }

        internal bool IsProActivated()
        {
            return false;
        }
    }
}
