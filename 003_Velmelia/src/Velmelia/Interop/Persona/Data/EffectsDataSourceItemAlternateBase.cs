/*
 * Holds the display state of one layer effect entry for a data-bound panel: preview, enabled and
 * expanded flags, a title, an index, a parent source and a parameter list. IsPreview, IsEnabled,
 * IsExpanded and Title report changes through PropertyChanged, which OnPropertyChanged raises only
 * when the stored value really differs. EndEdit and ClearPreviews hand their work to commands a
 * caller assigns beforehand, and do nothing else when none is set. The UpdateWithEffect overloads,
 * one per parameter kind, and BeginTool have empty bodies that a subclass overrides to act on a
 * native effect handle.
 */
namespace Velmelia.Interop.Persona.Data
{
    using System;
    using Kernel;
    using Velmelia.Interop.Persona.Commands;
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// Bound views observe this item through INotifyPropertyChanged; only the four notifying
    /// properties below raise events.
    /// </summary>
    public abstract class EffectsDataSourceItemAlternateBase : IEffectsDataSourceItem, IEffectsDataSourceItemParamProvider, INotifyPropertyChanged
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

        public virtual bool IsPreview
        {
            get
            {
                return m_preview;
            }
            set
            {
                // The check keeps repeated assignments silent: setting IsPreview to true twice in
                // a row raises one "IsPreview" notification, not two.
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
            // Unlike the flags, Index raises no notification, so a view bound to it does not
            // refresh when it is reassigned.
            set { m_index = value; }
        }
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
        public double EffectScale { get { return m_effectScale; } }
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
                // String inequality compares contents, so assigning an equal but separate string
                // raises nothing, while changing to or from null does raise "Title".
                if (m_title != value)
                {
                    m_title = value;
                    OnPropertyChanged("Title");
                }
            }
        }

        /// <summary>
        /// Stored as given and read only when EndEdit runs, so replacing the command later changes
        /// what the next EndEdit executes.
        /// </summary>
        public virtual DelegateCommand EndEditCommand { get { return m_endEditCommand; } set { m_endEditCommand = value; } }
        public virtual DelegateCommand ClearPreviewsCommand { get { return m_clearPreviewsCommand; } set { m_clearPreviewsCommand = value; } }
        public virtual List<EffectsDataSourceItemParam> Params { get { return m_params; } }
        public virtual EffectsDataSource Parent { get { return m_parent; } }
        public virtual void EndEdit(EffectsDataSourceItemParam param)
        {
            // With no command set the edit ends silently; otherwise the param goes to the command
            // unchanged as its parameter.
            if( m_endEditCommand != null )
                m_endEditCommand.Execute(param);
            // Keeps this item reachable until the command has returned, so the garbage collector
            // cannot treat it as dead while Execute is still running.
            GC.KeepAlive(this);
        }
        public virtual void ClearPreviews()
        {
            // The command receives null as its parameter, so its handler must not expect a param
            // from this path.
            if( m_clearPreviewsCommand != null )
                m_clearPreviewsCommand.Execute(null);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Raised only through OnPropertyChanged, and in this class only for IsPreview, IsEnabled,
        /// IsExpanded and Title.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The overload is chosen at compile time from the static type of param, then virtual
        /// dispatch runs the subclass override if there is one; without one the call returns at
        /// once and the pointer is never dereferenced.
        /// </summary>
        public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemLightSourceParam param)
        {
        }
        /// <summary>
        /// Each overload takes a raw EffectHandle pointer, so callers need an unsafe context to
        /// reach any of them.
        /// </summary>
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
        /// Does nothing here; a subclass decides what starting its tool involves.
        /// </summary>
        public virtual void BeginTool()
        {
        }

        protected void OnPropertyChanged(string propertyName)
        {
            // The args are built before the subscriber check, so one object is allocated per call
            // even when nobody listens; listeners get this item as sender and the property name.
            var e = new PropertyChangedEventArgs(propertyName);
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, e);
        }
    }
}
