/*
 * Carries the start of a progress step: a description, an indeterminate flag and an optional
 * command wrapper that these args own. Dispose(true) disposes that command and clears the field
 * before the base cleanup runs. Dispose(false) leaves the command alone and runs only the empty
 * unmanaged step.
 */
using System;
using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona
{
    public class BeginProgressNotificationEventArgs : ProgressNotificationEventArgs
    {
        private DomainCommandWrapper m_abortableCommand;

        private string m_description;

        private bool m_isIndeterminate;

        private void DisposeManaged()
        {
            // A null field fails the type pattern, so args with no command, or args already
            // disposed, skip this call.
            if (m_abortableCommand is DomainCommandWrapper abortableCommand)
            {
                ((IDisposable)abortableCommand).Dispose();
            }
            // Clearing the field keeps a second Dispose from disposing the same command again, and
            // makes AbortableCommand return null afterwards.
            m_abortableCommand = null;

            DisposeUnmanaged();
        }

        private void DisposeUnmanaged()
        {
        }

        public DomainCommandWrapper AbortableCommand
        {
            get
            {
                return m_abortableCommand;
            }
        }

        public string Description
        {
            get
            {
                return m_description;
            }
        }

        public bool IsIndeterminate
        {
            get
            {
                return m_isIndeterminate;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Only this branch touches the command. base.Dispose sits in a finally block on both
            // branches, so it runs even when disposing the command throws.
            if(disposing)
            {
                try
                {
                    DisposeManaged();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                try
                {
                    DisposeUnmanaged();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }
    }
}
