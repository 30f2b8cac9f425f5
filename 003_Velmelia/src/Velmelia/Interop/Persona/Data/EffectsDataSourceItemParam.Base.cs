using System;
using System.ComponentModel;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One setting of a layer effect in the effects panel. It belongs to an effect item, which
    /// reads it back from the engine's effect and turns it into the command that applies it.
    /// </summary>
    public abstract class EffectsDataSourceItemParam : INotifyPropertyChanged, ICloneable
    {
        /// <summary>
        /// The effect item the setting belongs to.
        /// </summary>
        protected IEffectsDataSourceItem m_parent;

        /// <summary>
        /// Set when the user changes the setting.
        /// </summary>
        protected bool m_modified;

        protected EffectsDataSourceItemParam(IEffectsDataSourceItem parent)
        {
            m_parent = parent;
        }

        /// <summary>
        /// A copy of another setting, belonging to the same effect item.
        /// </summary>
        protected EffectsDataSourceItemParam(EffectsDataSourceItemParam source)
        {
            m_parent = source.m_parent;
            m_modified = source.m_modified;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Ends the edit of the setting, for an editor that hands its edited copy on (the colour
        /// editor) or reports the user's choice through a command (the blend mode control).
        /// </summary>
        public DelegateCommand EndEditCommand => new DelegateCommand(parameter => { TakeEdit(parameter); m_parent.EndEdit(this); });

        /// <summary>
        /// Takes the edited copy an editor hands to EndEditCommand as the value.
        /// </summary>
        protected virtual void TakeEdit(object edited)
        {
        }

        /// <summary>
        /// Takes the value of another setting of the same kind.
        /// </summary>
        public abstract void SetFrom(EffectsDataSourceItemParam rhs);

        public abstract object Clone();

        /// <summary>
        /// Reads the setting back from the engine's effect, through the effect item.
        /// </summary>
        internal abstract unsafe void UpdateWithEffect(EffectHandle* effect);

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
