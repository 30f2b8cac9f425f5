using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using EffectType = Velmelia.Interop.Persona.FilterEffectsChangedNotification.EffectType;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the layer effects dialog and the effects page: one item for each layer
    /// effect, its settings read from the effect that the selection's layers carry.
    /// </summary>
    public partial class EffectsDataSource : DataSource
    {
        private readonly DocumentSelection m_selection;
        private bool m_updating;

        /// <summary>
        /// The effects of a selection (null: the current document's selection), each item titled
        /// as titles names its effect, a stroke's alignments as strokeAlignments names them; a compact
        /// item (the effects page's) shows fewer settings.
        /// </summary>
        public EffectsDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider, DocumentSelection selection, bool compact, IReadOnlyDictionary<EffectType, string> titles, IReadOnlyDictionary<LineAlign, string> strokeAlignments)
            : base(serviceProvider)
        {
            m_selection = selection;
            StrokeAlignments = strokeAlignments;
            Items = CreateItems(compact, titles);
            Update();
            InteropService interopService = GetService<InteropService>();
            if (interopService != null)
            {
                // The selection's effects are read again when they change or another is selected.
                interopService.FilterEffectsChangedNotification += OnFilterEffectsChangedNotification;
                interopService.NewSelectionNotification += OnNewSelectionNotification;
            }
        }

        /// <summary>
        /// The effect items, in the order of their effect types.
        /// </summary>
        public ObservableCollection<EffectsDataSourceItemBase> Items { get; private set; }

        /// <summary>
        /// The names of the stroke alignments, the choices of a stroke's alignment setting.
        /// </summary>
        internal IReadOnlyDictionary<LineAlign, string> StrokeAlignments { get; }

        /// <summary>
        /// The selection whose effects are shown and edited.
        /// </summary>
        private DocumentSelection Selection => m_selection ?? GetService<IDocumentViewService>()?.CurrentDocument?.Selection;

        /// <summary>
        /// The items, each handing an edit of its settings (and the drop of its previews) to the
        /// engine for the selection.
        /// </summary>
        private ObservableCollection<EffectsDataSourceItemBase> CreateItems(bool compact, IReadOnlyDictionary<EffectType, string> titles)
        {
            ObservableCollection<EffectsDataSourceItemBase> items = new ObservableCollection<EffectsDataSourceItemBase>
            {
                new EffectsDataSourceItemGaussianBlur(this, titles[EffectType.GaussianBlur], compact),
                new EffectsDataSourceItemOuterGlow(this, titles[EffectType.OuterGlow], compact),
                new EffectsDataSourceItemInnerGlow(this, titles[EffectType.InnerGlow], compact),
                new EffectsDataSourceItemStroke(this, titles[EffectType.OutlineEffect], compact, 0),
                new EffectsDataSourceItemColourOverlay(this, titles[EffectType.ColorOverlayEffect], compact, 0),
                new EffectsDataSourceItemGradientOverlay(this, titles[EffectType.GradientOverlay], compact, 0),
                new EffectsDataSourceItemBevelEmboss(this, titles[EffectType.Bevel], compact),
                new EffectsDataSourceItemPhongBevel(this, titles[EffectType.PhongBevel], compact),
            };
            foreach (EffectsDataSourceItemBase item in items)
            {
                item.EndEditCommand = new DelegateCommand(param => ApplyEdit(Selection, item, (EffectsDataSourceItemParam)param));
                item.ClearPreviewsCommand = new DelegateCommand(param => ClearPreviews(Selection, item));
                item.PropertyChanged += (sender, e) =>
                {
                    // The user's switch, not the state read back from the effect, goes to the engine.
                    if (e.PropertyName == nameof(EffectsDataSourceItemBase.IsEnabled) && !m_updating)
                    {
                        ApplyEnabled(Selection, item);
                    }
                };
            }
            return items;
        }

        /// <summary>
        /// Reads each item from the selection's effect of its kind: an effect the layers carry is
        /// enabled, and its settings take the effect's values.
        /// </summary>
        public unsafe void Update()
        {
            DocumentSelection selection = Selection;
            m_updating = true;
            foreach (EffectsDataSourceItemBase item in Items)
            {
                EffectHandle* effect = selection != null ? GetEffect(selection, item.GetEffectType(), item.Index) : null;
                item.IsEnabled = effect != null;
                foreach (EffectsDataSourceItemParam param in item.Params)
                {
                    param.UpdateWithEffect(effect);
                }
            }
            m_updating = false;
        }

        /// <summary>
        /// The page follows the current document: its selection's effects are read again.
        /// </summary>
        protected override void OnDocumentChanged()
        {
            Update();
        }

        private void OnFilterEffectsChangedNotification(object sender, FilterEffectsChangedNotificationEventArgs e)
        {
            Update();
        }

        private void OnNewSelectionNotification(object sender, NewSelectionNotificationEventArgs e)
        {
            Update();
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            InteropService interopService = disposing ? GetService<InteropService>() : null;
            if (interopService != null)
            {
                interopService.FilterEffectsChangedNotification -= OnFilterEffectsChangedNotification;
                interopService.NewSelectionNotification -= OnNewSelectionNotification;
            }
            base.Dispose(disposing);
        }
    }
}
