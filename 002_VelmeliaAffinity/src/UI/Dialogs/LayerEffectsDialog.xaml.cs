using System;
using System.Linq;
using Velmelia.Interop.Persona;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// The layer effects of a selection (null: the document's current selection), one item for
    /// each effect, the effect being edited selected.
    /// </summary>
    public partial class LayerEffectsDialog : AffinityDialog
    {
        public LayerEffectsDialog(DocumentSelection selection)
        {
            Selection = selection;
            InitializeComponent();
        }

        /// <summary>
        /// The selection whose effects are shown; null for the current selection.
        /// </summary>
        public DocumentSelection Selection { get; }

        /// <summary>
        /// Selects the effect item of the given type, when the list holds one.
        /// </summary>
        public void SelectEffect(Type effectItemType)
        {
            object item = EffectsList.Items.Cast<object>().FirstOrDefault(x => x.GetType() == effectItemType);
            if (item != null)
            {
                EffectsList.SelectedItem = item;
            }
        }
    }
}
