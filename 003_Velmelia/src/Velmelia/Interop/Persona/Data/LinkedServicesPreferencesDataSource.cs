/*
 * Backs a preferences view that lets the user link or unlink a Dropbox account. The constructor
 * creates the two commands, subscribes to the interop service's linked-services notification and
 * then reads the enabled flag and the native client's linked state. IsDropboxEnabled and
 * IsDropboxLinked raise change notifications only when their value actually changes.
 * CanLinkDropbox and CanUnlinkDropbox are derived from those two, so OnLinkedServicesChanged
 * raises their notifications explicitly after refreshing the linked state.
 */
namespace Velmelia.Interop.Persona.Data
{
    using Velmelia.Interop.Persona.Commands;
    using Velmelia.Interop.Persona.Services;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public partial class LinkedServicesPreferencesDataSource : DataSource
    {
        public unsafe LinkedServicesPreferencesDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
            // Set only after every step succeeds, so the finally block can tell a throwing
            // constructor from a completed one.
            bool flag = false;
            try
            {
                this.m_dropboxLinkCommand = new DelegateCommand(new Action<object>(this.OnLinkDropbox));
                this.m_dropboxUnlinkCommand = new DelegateCommand(new Action<object>(this.OnUnlinkDropbox));
                InteropService interopService = this.GetService<InteropService>();
                byte isDropboxConnectionEnabled;
                LinkedServicesChangedNotificationHandler handler = new LinkedServicesChangedNotificationHandler(this.OnLinkedServicesChanged);
                // Subscribing before the linked state is read means a change reported after this
                // point still reaches OnLinkedServicesChanged.
                interopService.LinkedServicesChangedNotification += handler;
                // On a China build the condition short-circuits and the flag store is never
                // queried, so Dropbox counts as disabled whatever the flag says.
                if (!Velmelia.Interop.Persona.Application.Current.IsChinaBuild && LinkedServices.QueryFlagStateAsBool(LinkedServices.GetDropboxFlag(LinkedServices.GetFlagStore())))
                {
                    isDropboxConnectionEnabled = 1;
                }
                else
                {
                    isDropboxConnectionEnabled = 0;
                }
                this.IsDropboxEnabled = isDropboxConnectionEnabled != 0;
                DropboxClient* ptrPtr = LinkedServices.GetDropboxClient();
                this.IsDropboxLinked = LinkedServices.IsClientLinked(ptrPtr);
                // Keeps this object reachable until the native Dropbox calls above have returned.
                GC.KeepAlive(this);
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    // Disposes the base part if any step above threw, so a failed construction
                    // does not leave it undisposed.
                    base.Dispose(true);
                }
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool RequiresRestart()
        {
            // Always reports false, whatever the Dropbox state.
            return false;
        }

        public string DropboxDisabledReason
        {
            get
            {
                // The China check comes first, so on a China build the China message is returned
                // even if the flag is also off. When neither case applies, an empty string is
                // returned.
                string stringId;
                if (Velmelia.Interop.Persona.Application.Current.IsChinaBuild)
                {
                    Velmelia.Interop.Persona.Application application = Velmelia.Interop.Persona.Application.Current;
                    stringId = "PreferencesDialog_DropboxLinkDisabledInChina";
                    string @string = application.GetString(stringId);
                    GC.KeepAlive(this);
                    return @string;
                }
                if (!LinkedServices.QueryFlagStateAsBool(LinkedServices.GetDropboxFlag(LinkedServices.GetFlagStore())))
                {
                    Velmelia.Interop.Persona.Application application2 = Velmelia.Interop.Persona.Application.Current;
                    stringId = "PreferencesDialog_DropboxLinkDisabled";
                    string str2 = application2.GetString(stringId);
                    GC.KeepAlive(this);
                    return str2;
                }
                GC.KeepAlive(this);
                return "";
            }
        }

        public bool CanLinkDropbox
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Enabled and not linked gives true here and false for CanUnlinkDropbox; when
                // disabled, both are false.
                return (this.IsDropboxEnabled && !this.IsDropboxLinked);
            }
        }

        public bool CanUnlinkDropbox
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return (this.IsDropboxEnabled && this.IsDropboxLinked);
            }
        }

        public virtual bool IsDropboxEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_isDropboxEnabled;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Comparing first avoids raising a notification when the value is set to what it
                // already holds.
                if (this.m_isDropboxEnabled != value)
                {
                    this.m_isDropboxEnabled = value;
                    this.OnPropertyChanged("IsDropboxEnabled");
                }
            }
        }

        public virtual bool IsDropboxLinked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_isDropboxLinked;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.m_isDropboxLinked != value)
                {
                    this.m_isDropboxLinked = value;
                    this.OnPropertyChanged("IsDropboxLinked");
                }
            }
        }

        public virtual DelegateCommand DropboxLink
        {
            get
            {
                return this.m_dropboxLinkCommand;
            }
            set
            {
                // object.Equals also handles a null on either side, so setting null twice raises
                // only one notification.
                if (!object.Equals(this.m_dropboxLinkCommand, value))
                {
                    this.m_dropboxLinkCommand = value;
                    this.OnPropertyChanged("DropboxLink");
                }
            }
        }

        public virtual DelegateCommand DropboxUnlink
        {
            get
            {
                return this.m_dropboxUnlinkCommand;
            }
            set
            {
                if (!object.Equals(this.m_dropboxUnlinkCommand, value))
                {
                    this.m_dropboxUnlinkCommand = value;
                    this.OnPropertyChanged("DropboxUnlink");
                }
            }
        }

        private unsafe void OnUnlinkDropbox(object parameter)
        {
            // Only forgets the stored access token and does not set IsDropboxLinked; that state is
            // refreshed when OnLinkedServicesChanged runs.
            DropboxClient* ptrPtr = LinkedServices.GetDropboxClient();
            LinkedServices.ForgetDropboxAccessToken(ptrPtr);
            GC.KeepAlive(this);
        }

        private unsafe void OnLinkedServicesChanged(object sender, LinkedServicesChangedNotificationEventArgs e)
        {
            // Reads the linked state again from the native client instead of using the event
            // arguments.
            DropboxClient* ptrPtr = LinkedServices.GetDropboxClient();
            this.IsDropboxLinked = LinkedServices.IsClientLinked(ptrPtr);
            // The derived properties have no setters and the IsDropboxLinked setter announces only
            // its own name, so they are raised here, even when the linked state did not change.
            this.OnPropertyChanged("CanLinkDropbox");
            this.OnPropertyChanged("CanUnlinkDropbox");
        }

        private DelegateCommand m_dropboxLinkCommand;
        private DelegateCommand m_dropboxUnlinkCommand;
        /// <summary>
        /// Both are written through their property setters so that change notifications are raised.
        /// </summary>
        private bool m_isDropboxEnabled;
        private bool m_isDropboxLinked;
    }
}
