/*
 * Holds chapter-synchronization options as properties: three bool flags and a
 * MasterMigrationStrategy. Each property raises a property-changed notification when its value
 * changes. The object also owns a native SynchronizeChaptersUnmanaged block through m_pUnmanaged,
 * which Dispose releases on the explicit-dispose path before disposing the base class.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Velmelia.Interop.Persona.Data
{
    public partial class SynchronizeChaptersDataSource : DataSource
    {
        // Private Member Data
        private bool m_swatches;
        private bool m_textStyles;
        private bool m_tableStyles;
        private MasterMigrationStrategy m_masterPages;

        /// <summary>
        /// Does nothing when m_pUnmanaged is null; otherwise the block is first handed to
        /// Module1.dksr and then released with Module1.delete.
        /// </summary>
        private unsafe void DestroyUnmanaged()
        {
            SynchronizeChaptersUnmanaged* pUnmanaged = m_pUnmanaged;
            if (pUnmanaged != null)
            {
                Module1.dksr((global::NativeLayouts.NativeBuffer3*)pUnmanaged);

                Module1.delete((void*)pUnmanaged, 24ul);
            }
            // Keeps this object reachable until the native calls above return, so it cannot be
            // finalized while they still use m_pUnmanaged.
            GC.KeepAlive(this);
        }

        // Public
        public virtual bool Swatches
        {
            // U1 marshals the bool as a single byte; TextStyles and TableStyles use the same
            // attribute pair.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_swatches; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Assigning the current value again is a no-op that raises no PropertyChanged;
                // every setter in this class follows this rule.
                if (m_swatches != value)
                {
                    m_swatches = value;
                    OnPropertyChanged("Swatches");
                }
            }
        }

        public virtual bool TextStyles
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_textStyles; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_textStyles != value)
                {
                    m_textStyles = value;
                    OnPropertyChanged("TextStyles");
                }
            }
        }

        public virtual bool TableStyles
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_tableStyles; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_tableStyles != value)
                {
                    m_tableStyles = value;
                    OnPropertyChanged("TableStyles");
                }
            }
        }


        public virtual MasterMigrationStrategy MasterPages
        {
            get { return m_masterPages; }
            set
            {
                if (m_masterPages != value)
                {
                    m_masterPages = value;
                    OnPropertyChanged("MasterPages");
                }
            }
        }

        private Velmelia.Interop.Persona.Commands.DelegateCommand m_synchronizeNow;

        public virtual Velmelia.Interop.Persona.Commands.DelegateCommand SynchronizeNow
        {
            get { return m_synchronizeNow; }
        }

        // Public methods
        public void Commit()
        {
            CommitInternal(false);
        }

        // Protected methods
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DestroyUnmanaged();
                }
                finally
                {
                    // The base class is disposed in finally so that it still runs even if
                    // DestroyUnmanaged throws.
                    base.Dispose(true);
                }
            }

            else
            {
                // On the finalizer path only the base class is disposed; the native block is not
                // destroyed here.
                base.Dispose(false);
            }
        }

        // Protected member data
        protected unsafe SynchronizeChaptersUnmanaged* m_pUnmanaged;
        protected BookEntry m_currentBook;
    };

};
