// Stands in for the native engine: the layer effect of a kind (and index, for the kinds a layer
// may carry more than once) that a selection's layers carry. A stand-in selection holds no node,
// so it carries no effect.

namespace Velmelia.Interop.Persona.Data
{
    public partial class EffectsDataSource
    {
        private static unsafe EffectHandle* GetEffect(DocumentSelection selection, FilterEffectsChangedNotification.EffectType type, int index)
        {
            return null;
        }
    }
}
