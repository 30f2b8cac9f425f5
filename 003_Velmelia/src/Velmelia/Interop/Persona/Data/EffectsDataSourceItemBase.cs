/*
 * Holds the display state of one layer effect entry for a data-bound panel and is the shared base
 * for effect-specific items. The constructor fixes the parent source, title, compact flag,
 * multiple-allowed flag and index, and starts an empty parameter list that subclasses fill with
 * their own params. IsPreview, IsEnabled, IsExpanded and Title notify bound views through
 * PropertyChanged only on a real change. EndEdit and ClearPreviews forward to commands assigned
 * from outside. Per parameter kind, UpdateWithEffect is an empty hook and GetApplyCommand returns
 * a null pointer until a subclass overrides the overloads that its effect uses; GetEffectType must
 * be supplied by every concrete subclass.
 */
namespace Velmelia.Interop.Persona.Data
{
    using System;
    using Kernel;
    using Velmelia.Interop.Persona.Commands;
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// Abstract because GetEffectType has no body; every concrete effect item must say which effect
    /// type it is.
    /// </summary>
    public abstract class EffectsDataSourceItemBase : IEffectsDataSourceItem, IEffectsDataSourceItemParamProvider, INotifyPropertyChanged
    {
        private bool m_multipleAllowed;
        private int m_index;
        private bool m_preview;
        private bool m_compact;
        private bool m_enabled;
        private bool m_inBlendGroup;
        private bool m_expanded;
        private bool m_hasSelection;
        private double m_effectScale;
        private string m_title;
        private EffectsDataSource m_parent;
        private List<EffectsDataSourceItemParam> m_params;
        private DelegateCommand m_endEditCommand;
        private DelegateCommand m_clearPreviewsCommand;

        /// <summary>
        /// An effect item of the given panel, with no parameters yet: each effect adds its own.
        /// multipleAllowed tells whether the layer may carry the effect more than once, and index
        /// which of those it is.
        /// </summary>
        protected EffectsDataSourceItemBase(EffectsDataSource parent, string title, bool compact, bool multipleAllowed, int index)
        {
            // The parent is stored without a null check and Parent hands back this same reference.
            m_parent = parent;
            m_title = title;
            m_compact = compact;
            m_multipleAllowed = multipleAllowed;
            m_index = index;
            // Params returns this very list, not a copy, so params added by a subclass or a caller
            // are what every later reader of Params sees.
            m_params = new List<EffectsDataSourceItemParam>();
        }

        /// <summary>
        /// The kind of layer effect this item stands for.
        /// </summary>
        public abstract FilterEffectsChangedNotification.EffectType GetEffectType();

        public virtual bool IsPreview
        {
            get
            {
                return m_preview;
            }
            set
            {
                // Equal values are ignored: setting IsPreview to false on a fresh item, where it
                // already is false, raises no "IsPreview" event.
                if (m_preview != value)
                {
                    m_preview = value;
                    OnPropertyChanged("IsPreview");
                }
            }
        }
        public virtual bool IsMultipleAllowed { get { return m_multipleAllowed; } }
        public virtual int Index
        {
            get { return m_index; }
            // Index can be reassigned after construction, for example when entries are renumbered,
            // but it raises no notification, so bound views keep showing the old value.
            set { m_index = value; }
        }
        /// <summary>
        /// Read-only here and not assigned anywhere in this class, so it reads as false unless a
        /// member outside this class changes it.
        /// </summary>
        public bool HasSelection { get { return m_hasSelection; } }
        public virtual bool IsEnabled {
            get { return m_enabled; }
            set
            {
                if (m_enabled != value)
                {
                    m_enabled = value;
                    OnPropertyChanged("IsEnabled");
                }
            }
        }
        /// <summary>
        /// Read-only and not assigned in this class, so it reads as 0.0 unless something outside
        /// this class sets it.
        /// </summary>
        public double EffectScale { get { return m_effectScale; } }
        /// <summary>
        /// Every item reports the dialog button as visible unless a subclass overrides this.
        /// </summary>
        public virtual bool ShowDialogButtonVisible { get { return true; } }
        public virtual bool IsExpanded
        {
            get { return m_expanded; }
            set
            {
                if (m_expanded != value)
                {
                    m_expanded = value;
                    OnPropertyChanged("IsExpanded");
                }
            }
        }
        public string Title
        {
            get { return m_title; }
            set
            {
                // String inequality compares contents, so reassigning the same text raises
                // nothing, while a change to or from null raises "Title".
                if (m_title != value)
                {
                    m_title = value;
                    OnPropertyChanged("Title");
                }
            }
        }

        /// <summary>
        /// Assigned from outside and read only when EndEdit runs; swapping it changes what later
        /// EndEdit calls execute.
        /// </summary>
        public virtual DelegateCommand EndEditCommand { get { return m_endEditCommand; } set { m_endEditCommand = value; } }
        public virtual DelegateCommand ClearPreviewsCommand { get { return m_clearPreviewsCommand; } set { m_clearPreviewsCommand = value; } }
        public virtual List<EffectsDataSourceItemParam> Params { get { return m_params; } }
        public virtual EffectsDataSource Parent { get { return m_parent; } }
        public virtual void EndEdit(EffectsDataSourceItemParam param)
        {
            // With no command assigned, EndEdit has no effect beyond keeping the item alive;
            // otherwise the param is the command parameter.
            if( m_endEditCommand != null )
                m_endEditCommand.Execute(param);
            // Holds this item reachable until after Execute returns, so the collector cannot
            // reclaim it while the command is working with it.
            GC.KeepAlive(this);
        }
        public virtual void ClearPreviews()
        {
            // The clear command always receives null as its parameter, so its handler must not
            // rely on a param here.
            if( m_clearPreviewsCommand != null )
                m_clearPreviewsCommand.Execute(null);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// In this class only IsPreview, IsEnabled, IsExpanded and Title raise it, each through
        /// OnPropertyChanged.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Empty in the base: which overload runs is fixed at compile time by param's static type,
        /// and a subclass overrides only the kinds it handles, so the rest return without touching
        /// the effect pointer.
        /// </summary>
        public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemLightSourceParam param)
        {
        }
        public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemPhongBevelParam param)
        {
        }
        public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemProfileParam param)
        {
        }
        public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemDirectionParam param)
        {
        }
        public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemRadiusDepthParam param)
        {
        }
        public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemShininessParam param)
        {
        }
        public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemDiffuseParam param)
        {
        }
        public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemSpecularParam param)
        {
        }
        public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemAmbientColourParam param)
        {
        }
        public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemSpecularColourParam param)
        {
        }
        public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemAmbientParam param)
        {
        }
        public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemShadowColourParam param)
        {
        }
        public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemHighlightColourParam param)
        {
        }
        public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemStrokeFillStyleParam param)
        {
        }
        public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemBevelTypeParam param)
        {
        }
        public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemStrokeAlignmentParam param)
        {
        }
        public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemBlendModesParam param)
        {
        }
        public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemSoftenParam param)
        {
        }
        public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemOffsetToolParam param)
        {
        }
        public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemOffsetAngleParam param)
        {
        }
        public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemIsCentreParam param)
        {
        }
        public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemFillKnocksOutShadowParam param)
        {
        }
        public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemPreserveAlphaParam param)
        {
        }
        public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemIntensityParam param)
        {
        }
        public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemRadiusParam param)
        {
        }
        public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemGradientFillParam param)
        {
        }
        public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemContourFillParam param)
        {
        }
        public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemColourParam param)
        {
        }
        /// <summary>
        /// Opacity has an UpdateWithEffect hook here and a matching GetApplyCommand overload below,
        /// both empty or null in the base.
        /// </summary>
        public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemOpacityParam param)
        {
        }
        /// <summary>
        /// One overload per parameter kind, chosen by the static type of param. The base builds no
        /// command and answers null; a subclass overrides the overloads for the parameters it applies.
        /// </summary>
        public virtual unsafe cdr* GetApplyCommand(cdr* p0, EffectsDataSourceItemLightSourceParam param)
        {
            // A caller of any base overload must handle a null pointer as the answer, since none
            // here builds a command.
            return null;
        }
        /// <summary>
        /// p0 is accepted but neither read nor returned by the base overloads; only an override can
        /// use it.
        /// </summary>
        public virtual unsafe cdr* GetApplyCommand(cdr* p0, EffectsDataSourceItemPhongBevelParam param)
        {
            return null;
        }
        public virtual unsafe cdr* GetApplyCommand(cdr* p0, EffectsDataSourceItemProfileParam param)
        {
            return null;
        }
        public virtual unsafe cdr* GetApplyCommand(cdr* p0, EffectsDataSourceItemDirectionParam param)
        {
            return null;
        }
        public virtual unsafe cdr* GetApplyCommand(cdr* p0, EffectsDataSourceItemRadiusDepthParam param)
        {
            return null;
        }
        public virtual unsafe cdr* GetApplyCommand(cdr* p0, EffectsDataSourceItemAmbientColourParam param)
        {
            return null;
        }
        public virtual unsafe cdr* GetApplyCommand(cdr* p0, EffectsDataSourceItemSpecularColourParam param)
        {
            return null;
        }
        public virtual unsafe cdr* GetApplyCommand(cdr* p0, EffectsDataSourceItemShadowColourParam param)
        {
            return null;
        }
        public virtual unsafe cdr* GetApplyCommand(cdr* p0, EffectsDataSourceItemHighlightColourParam param)
        {
            return null;
        }
        public virtual unsafe cdr* GetApplyCommand(cdr* p0, EffectsDataSourceItemStrokeFillStyleParam param)
        {
            return null;
        }
        public virtual unsafe cdr* GetApplyCommand(cdr* p0, EffectsDataSourceItemBevelTypeParam param)
        {
            return null;
        }
        public virtual unsafe cdr* GetApplyCommand(cdr* p0, EffectsDataSourceItemStrokeAlignmentParam param)
        {
            return null;
        }
        public virtual unsafe cdr* GetApplyCommand(cdr* p0, EffectsDataSourceItemBlendModesParam param)
        {
            return null;
        }
        public virtual unsafe cdr* GetApplyCommand(cdr* p0, EffectsDataSourceItemSoftenParam param)
        {
            return null;
        }
        public virtual unsafe cdr* GetApplyCommand(cdr* p0, EffectsDataSourceItemOffsetToolParam param)
        {
            return null;
        }
        public virtual unsafe cdr* GetApplyCommand(cdr* p0, EffectsDataSourceItemOffsetAngleParam param)
        {
            return null;
        }
        public virtual unsafe cdr* GetApplyCommand(cdr* p0, EffectsDataSourceItemIsCentreParam param)
        {
            return null;
        }
        public virtual unsafe cdr* GetApplyCommand(cdr* p0, EffectsDataSourceItemFillKnocksOutShadowParam param)
        {
            return null;
        }
        public virtual unsafe cdr* GetApplyCommand(cdr* p0, EffectsDataSourceItemPreserveAlphaParam param)
        {
            return null;
        }
        public virtual unsafe cdr* GetApplyCommand(cdr* p0, EffectsDataSourceItemIntensityParam param)
        {
            return null;
        }
        public virtual unsafe cdr* GetApplyCommand(cdr* p0, EffectsDataSourceItemRadiusParam param)
        {
            return null;
        }
        public virtual unsafe cdr* GetApplyCommand(cdr* p0, EffectsDataSourceItemGradientFillParam param)
        {
            return null;
        }
        public virtual unsafe cdr* GetApplyCommand(cdr* p0, EffectsDataSourceItemContourFillParam param)
        {
            return null;
        }
        public virtual unsafe cdr* GetApplyCommand(cdr* p0, EffectsDataSourceItemOpacityParam param)
        {
            return null;
        }
        /// <summary>
        /// As with every other overload, the colour param is not read here; an override must handle
        /// it to yield a command.
        /// </summary>
        public virtual unsafe cdr* GetApplyCommand(cdr* p0, EffectsDataSourceItemColourParam param)
        {
            return null;
        }
        /// <summary>
        /// Empty hook; a subclass overrides it with whatever beginning its tool requires.
        /// </summary>
        public virtual void BeginTool()
        {
        }

        protected void OnPropertyChanged(string propertyName)
        {
            // The args object is created before the subscriber check, so each call allocates even
            // with no listeners; each listener then receives this item as sender and the property
            // name.
            var e = new PropertyChangedEventArgs(propertyName);
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, e);
        }
    }
}
