/*
 * Holds a link target's display state: a title and tooltip set once, plus four flags for label
 * visibility, linking, unlinking and cycling. Each flag setter raises PropertyChanged through
 * OnPropertyChanged only when the value actually changes, so bound views refresh. Bool members are
 * marshalled as single bytes for native callers. In this base class, the pointer-taking virtual
 * methods only pass the native object they receive to a Module1 release function.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public class LinkTarget : INotifyPropertyChanged
    {
        /// <summary>
        /// Title and tooltip are stored only here and have no setters or change events, so only a
        /// subclass writing m_title or m_toolTip can alter them, and bindings would not be told.
        /// </summary>
        public LinkTarget(string title, string toolTip)
        {
            m_title = title;
            m_toolTip = toolTip;
            m_labelVisible = false;
            m_canLink = false;
            m_canUnlink = false;
            m_canCycle = false;
        }
        
        public virtual string Title => m_title;

        public virtual string ToolTip => m_toolTip;

        public virtual bool IsLabelVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => m_labelVisible;
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // An equal value returns without raising PropertyChanged, so setting true twice
                // yields one notification; the other flag setters follow the same rule.
                if (!(m_labelVisible == value))
                {
                    m_labelVisible = value;
                    OnPropertyChanged(nameof(IsLabelVisible));
                }
            }
        }

        public virtual bool CanLink
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => m_canLink;
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (!(m_canLink == value))
                {
                    m_canLink = value;
                    OnPropertyChanged(nameof(CanLink));
                }
            }
        }

        public virtual bool CanUnlink
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => m_canUnlink;
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (!(m_canUnlink == value))
                {
                    m_canUnlink = value;
                    OnPropertyChanged(nameof(CanUnlink));
                }
            }
        }
        public virtual bool CanCycle
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => m_canCycle;
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (!(m_canCycle == value))
                {
                    m_canCycle = value;
                    OnPropertyChanged(nameof(CanCycle));
                }
            }
        }

        /// <summary>
        /// Always false in this base class; there is no setter or backing field, so only an
        /// override can report a fixed target.
        /// </summary>
        public virtual bool IsFixed 
        { 
            [return: MarshalAs(UnmanagedType.U1)]
            get => false; 
        }

        /// <summary>
        /// The base behaviour ignores the state and only releases it via Module1.ReleaseLinkState.
        /// GC.KeepAlive keeps this object reachable until that call has returned.
        /// </summary>
        public virtual unsafe void Update(Kernel.LinkState* pState)
        {
            Module1.ReleaseLinkState(pState);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Detach and both cycle methods likewise only release the controller pointer in the base
        /// class.
        /// </summary>
        public virtual unsafe void Detach(NativeController* pDocumentController)
        {
            Module1.ReleaseController(pDocumentController);
            GC.KeepAlive(this);
        }
        public virtual unsafe void CyclePrevious(NativeController* pDocumentController)
        {
            Module1.ReleaseController(pDocumentController);
            GC.KeepAlive(this);
        }
        public virtual unsafe void CycleNext(NativeController* pDocumentController)
        {
            Module1.ReleaseController(pDocumentController);
            GC.KeepAlive(this);
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected string m_title;
        protected string m_toolTip;
        protected bool m_labelVisible;
        protected bool m_canLink;
        protected bool m_canUnlink;
        protected bool m_canCycle;
    }
}
