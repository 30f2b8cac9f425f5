// Stands in for the native engine: the layer effect of a kind (and index, for the kinds a layer
// may carry more than once) that a selection's layers carry, and the edit of an effect's setting
// or of its switch applied to them. A stand-in selection holds no node, so it carries no effect and
// takes no edit. The engine also names the bevel types, the choices of a bevel's type setting;
// the stand-in names none.

namespace Velmelia.Interop.Persona.Data
{
    public partial class EffectsDataSource
    {
        private static unsafe EffectHandle* GetEffect(DocumentSelection selection, FilterEffectsChangedNotification.EffectType type, int index)
        {
            return null;
        }

        /// <summary>
        /// The engine builds the command of the edited setting through the item's GetApplyCommand
        /// and applies it to the selection's layers (as a preview while the setting says so).
        /// </summary>
        private static void ApplyEdit(DocumentSelection selection, EffectsDataSourceItemBase item, EffectsDataSourceItemParam param)
        {
        }

        /// <summary>
        /// The engine adds the item's effect to the selection's layers, or takes it off them, as
        /// the item's IsEnabled says.
        /// </summary>
        private static void ApplyEnabled(DocumentSelection selection, EffectsDataSourceItemBase item)
        {
        }

        /// <summary>
        /// The engine drops the previews of the item's effect on the selection's layers.
        /// </summary>
        private static void ClearPreviews(DocumentSelection selection, EffectsDataSourceItemBase item)
        {
        }
    }

    public partial class EffectsDataSourceItemBevelTypeParam
    {
        /// <summary>
        /// The engine fills the list with the names of its bevel types, in the order of their values.
        /// </summary>
        protected override void Populate()
        {
        }
    }
}
