/*
 * Observable renderer blend mode entry holding a mode, a title, and visibility and highlight
 * flags. Each setter raises PropertyChanged only when Equality.IsEqual reports a changed value.
 * Visibility is derived from the mode just once, in the two-argument constructor: PassThrough
 * starts hidden and every other mode starts visible. A later change to Mode does not update
 * IsVisible.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public class RendererBlendMode : INotifyPropertyChanged
    {
        public virtual RendererBlendModeType Mode
        {
            get { return m_blendMode; }
            set
            {
                if (!Equality.IsEqual(m_blendMode, value))
                {
                    m_blendMode = value;
                    OnPropertyChanged("Mode");
                }
            }
        }
        
        public virtual string Title
        {
            get { return m_title; }
            set
            {
                if (!Equality.IsEqual(m_title, value))
                {
                    m_title = value;
                    OnPropertyChanged("Title");
                }
            }
        }
        
        public virtual bool IsVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]get { return m_isVisible; }
            [param: MarshalAs(UnmanagedType.U1)]set
            {
                if (!Equality.IsEqual(m_isVisible, value))
                {
                    m_isVisible = value;
                    OnPropertyChanged("IsVisible");
                }
            }
        }
        
        public virtual bool IsHighlighted
        {
            [return: MarshalAs(UnmanagedType.U1)]get { return m_isHighlighted; }
            [param: MarshalAs(UnmanagedType.U1)]set
            {
                if (!Equality.IsEqual(m_isHighlighted, value))
                {
                    m_isHighlighted = value;
                    OnPropertyChanged("IsHighlighted");
                }
            }
        }
        
        /// <summary>
        /// PropertyChanged handler
        /// </summary>
        public virtual event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        public RendererBlendMode(RendererBlendModeType mode, string title)
        {
            // The fields start as visible and not highlighted before any setter runs, so the
            // IsVisible setter below compares against true.
            m_isVisible = true;
            m_isHighlighted = false;
            
            Mode = mode;
            Title = title;
            // This must follow the Mode assignment. For example, PassThrough gives false, which
            // differs from true and raises a change event, while Normal gives true and raises
            // none.
            IsVisible = Mode != RendererBlendModeType.PassThrough;
        }
        
        //
        // Default constructor
        //
        public RendererBlendMode()
        {
            m_isVisible = true;
            m_isHighlighted = false;
            
            // Direct field writes raise no events; the entry starts with mode None and an empty
            // title, and is visible and not highlighted.
            m_blendMode = RendererBlendModeType.None;
            m_title = "";
        }

        private bool m_isVisible;
        private bool m_isHighlighted;
        private RendererBlendModeType m_blendMode;
        private string m_title;
    }
}
