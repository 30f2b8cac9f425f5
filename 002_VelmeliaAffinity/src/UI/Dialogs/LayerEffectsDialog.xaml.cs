using System;
using System.Collections.Generic;
using System.Linq;
using Velmelia.Affinity.Resources;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using EffectType = Velmelia.Interop.Persona.FilterEffectsChangedNotification.EffectType;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// The layer effects of a selection (null: the document's current selection), one item for
    /// each effect, the effect being edited selected.
    /// </summary>
    public partial class LayerEffectsDialog : AffinityDialog
    {
        /// <summary>
        /// The titles of the effect items, here and on the effects page.
        /// </summary>
        internal static readonly IReadOnlyDictionary<EffectType, string> EffectTitles = new Dictionary<EffectType, string>
        {
            { EffectType.GaussianBlur, StringTable.Effect_GaussianBlur },
            { EffectType.OuterGlow, StringTable.Effect_OuterGlow },
            { EffectType.InnerGlow, StringTable.Effect_InnerGlow },
            { EffectType.OutlineEffect, StringTable.Effect_Stroke },
            { EffectType.ColorOverlayEffect, StringTable.Effect_ColourOverlay },
            { EffectType.GradientOverlay, StringTable.Effect_GradientOverlay },
            { EffectType.Bevel, StringTable.Effect_BevelEmboss },
            { EffectType.PhongBevel, StringTable.Effect_3D },
        };

        /// <summary>
        /// The names of the stroke alignments, here and on the effects page.
        /// </summary>
        internal static readonly IReadOnlyDictionary<LineAlign, string> StrokeAlignments = new Dictionary<LineAlign, string>
        {
            { LineAlign.Centre, StringTable.StrokeEditor_LineAlignCentreToolTip },
            { LineAlign.Inside, StringTable.StrokeEditor_LineAlignInsideToolTip },
            { LineAlign.Outside, StringTable.StrokeEditor_LineAlignOutsideToolTip },
        };

        public LayerEffectsDialog(DocumentSelection selection)
        {
            Selection = selection;
            InitializeComponent();
            EffectsDataSource dataSource = new EffectsDataSource(Application.Current, selection, false, EffectTitles, StrokeAlignments);
            EffectsList.ItemsSource = dataSource.Items;
            // The data source follows the current view until it is disposed.
            Closed += (sender, e) => dataSource.Dispose();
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
