/*
 * Keeps a page data source in step with the document by calling Rebuild whenever the interop
 * service reports a selection, structure or node-visibility change, or the base class reports a
 * tool or document change. InstallNotifications is the switch: turning it on subscribes the three
 * service events and rebuilds at once, turning it off unsubscribes them. The m_installed flag
 * gates every rebuild path, so events arriving after uninstall are ignored. Dispose uninstalls
 * before releasing the owned Blend popup source.
 */
namespace Velmelia.Interop.Persona.Data
{
    using Velmelia.Interop.Persona.Commands;
    using Velmelia.Interop.Persona.Services;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public partial class BlendPageDataSource : DataSourceWithTool
    {
        /// <summary>
        /// True only between InstallNotifications(true) and InstallNotifications(false); every
        /// notification handler checks it before rebuilding.
        /// </summary>
        private bool m_installed;
        private PopupDataSourceWithReflection m_blend;
        private DelegateCommand m_createGroupCommand;

        public BlendPageDataSource() : base(Application.Current)
        {
            // The flag stays false if creating the command throws, so the finally block disposes
            // the base before the exception leaves the constructor.
            bool flag = false;
            try
            {
                this.m_createGroupCommand = new DelegateCommand(new Action<object>(this.CreateBlendGroup), new Predicate<object>(this.CanCreateBlendGroup));
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        public virtual PopupDataSourceWithReflection Blend
        {
            get
            {
                return this.m_blend;
            }
        }

        public virtual DelegateCommand CreateGroup
        {
            get
            {
                return this.m_createGroupCommand;
            }
        }

        public void InstallNotifications([MarshalAs(UnmanagedType.U1)] bool install)
        {
            InteropService service;
            // Repeating a call with the current state does nothing, so calling
            // InstallNotifications(true) twice subscribes the handlers once, not twice.
            if (this.m_installed != install)
            {
                this.m_installed = install;
                // If the service is missing, the flag still changes and install still rebuilds;
                // only event wiring is skipped.
                service = Application.Current.GetService<InteropService>();
                if (install)
                {
                    if (service != null)
                    {
                        service.NewSelectionNotification += new NewSelectionNotificationHandler(this.OnNewSelectionNotification);
                        service.DocumentStructureChangedNotification += new DocumentStructureChangedNotificationHandler(this.OnDocumentStructureChanged);
                        service.NodesVisibilityChangedNotification += new NodesVisibilityChangedNotificationHandler(this.OnNodesVisibilityChangedChanged);
                    }
                    this.Rebuild();
                }
                else if (service != null)
                {
                    // Removal works with fresh delegate instances because delegates compare equal
                    // when target and method match.
                    service.NewSelectionNotification -= new NewSelectionNotificationHandler(this.OnNewSelectionNotification);
                    service.DocumentStructureChangedNotification -= new DocumentStructureChangedNotificationHandler(this.OnDocumentStructureChanged);
                    service.NodesVisibilityChangedNotification -= new NodesVisibilityChangedNotificationHandler(this.OnNodesVisibilityChangedChanged);
                }
                // Keeps this instance reachable until the subscription changes above have
                // finished.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Tool and document changes from the base class use the same installed gate as the service
        /// events.
        /// </summary>
        protected override void OnToolChanged()
        {
            if (this.m_installed)
            {
                this.Rebuild();
            }
        }

        protected override void OnDocumentChanged()
        {
            if (this.m_installed)
            {
                this.Rebuild();
            }
        }

        private void OnNewSelectionNotification(object sender, NewSelectionNotificationEventArgs e)
        {
            if (this.m_installed)
            {
                this.Rebuild();
            }
        }

        private void OnDocumentStructureChanged(object sender, DocumentStructureChangedNotificationEventArgs e)
        {
            if (this.m_installed)
            {
                this.Rebuild();
            }
        }

        private void OnNodesVisibilityChangedChanged(object sender, NodesVisibilityChangedNotificationEventArgs e)
        {
            if (this.m_installed)
            {
                this.Rebuild();
            }
        }

        private void ClearBlend()
        {
            if (this.m_blend != null)
            {
                this.m_blend.Dispose();
                // Clearing the field makes a second ClearBlend call a no-op instead of a second
                // Dispose.
                this.m_blend = null;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Notifications are removed before Blend is cleared, so no handler can start a
                // rebuild on a source being torn down.
                try
                {
                    this.InstallNotifications(false);
                    this.ClearBlend();
                }
                finally
                {
                    // Runs even if unsubscribing or disposing Blend throws, so the base is always
                    // released on the explicit path.
                    base.Dispose(true);
                }
            }
            else
            {
                // On the finalizer path, the event service and Blend are left alone and only the
                // base is told to clean up.
                base.Dispose(false);
            }
        }
    }
}
