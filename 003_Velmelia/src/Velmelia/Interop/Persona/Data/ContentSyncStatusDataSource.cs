/*
 * Exposes the sync status of one content item, either a single entity or a collection identified
 * by a Guid, as bindable properties for a WPF view. Instances come only from the two factory
 * methods, which set the entity/collection flag before the first Update call. The private
 * constructor subscribes to two InteropService events, and each of them triggers Update again, so
 * values refresh while the object lives. Each settable property raises PropertyChanged only when
 * its value changes, while the two sharing texts are computed on every read from the team list and
 * the share count. Dispose removes the event subscriptions; until it runs, the service keeps the
 * instance reachable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Models;
using Velmelia.Interop.Persona.Services;
using Microsoft.Win32;
using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona.Data
{
    public partial class ContentSyncStatusDataSource : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Raised by OnPropertyChanged with the changed property's name.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Builds a source for a single entity. ObjectIsEntity is set before Update so the first
        /// refresh already knows which kind of object the Guid names. The flag also gates
        /// CanRevokePublicShares. Changing it from the default false raises PropertyChanged, but no
        /// handler can be attached yet.
        /// </summary>
        public static ContentSyncStatusDataSource MakeWithEntity(Guid itemUid)
        {
            var result = new ContentSyncStatusDataSource(itemUid);
            result.ObjectIsEntity = true;
            result.Update();

            return result;
        }
        
        /// <summary>
        /// Same as MakeWithEntity but for a collection. Assigning false matches the field default,
        /// so the setter raises nothing here.
        /// </summary>
        public static ContentSyncStatusDataSource MakeWithCollection(Guid collectionUid)
        {
            var result = new ContentSyncStatusDataSource(collectionUid);
            result.ObjectIsEntity = false;
            result.Update();

            return result;
        }
        
        /// <summary>
        /// The settable properties below share one pattern: compare, store, then notify. Assigning
        /// an equal value therefore raises no change event. For strings, != compares values, not
        /// references.
        /// </summary>
        public virtual bool ObjectIsEntity
        {
            get { return m_objectIsEntity; }
            set
            {
                if (m_objectIsEntity != value)
                {
                    m_objectIsEntity = value;
                    OnPropertyChanged("ObjectIsEntity");
                }
            }
        }
                
        public virtual string Name
        {
            get { return m_name; }
            set
            {
                if (m_name != value)
                {
                    m_name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
                                
        public virtual string FriendlyName
        {
            get { return m_friendlyName; }
            set
            {
                if (m_friendlyName != value)
                {
                    m_friendlyName = value;
                    OnPropertyChanged("FriendlyName");
                }
            }
        }

        public virtual string Description
        {
            get { return m_description; }
            set
            {
                if (m_description != value)
                {
                    m_description = value;
                    OnPropertyChanged("Description");
                }
            }
        }
                
        public virtual string Author
        {
            get { return m_author; }
            set
            {
                if (m_author != value)
                {
                    m_author = value;
                    OnPropertyChanged("Author");
                }
            }
        }
                        
        public virtual string CreatedDate
        {
            get { return m_createdDate; }
            set
            {
                if (m_createdDate != value)
                {
                    m_createdDate = value;
                    OnPropertyChanged("CreatedDate");
                }
            }
        }
                
        public virtual string ModifiedDate
        {
            get { return m_modifiedDate; }
            set
            {
                if (m_modifiedDate != value)
                {
                    m_modifiedDate = value;
                    OnPropertyChanged("ModifiedDate");
                }
            }
        }
                
        public virtual string StatusText
        {
            get { return m_statusText; }
            set
            {
                if (m_statusText != value)
                {
                    m_statusText = value;
                    OnPropertyChanged("StatusText");
                }
            }
        }
                
        public virtual string StatusDetail
        {
            get { return m_statusDetail; }
            set
            {
                if (m_statusDetail != value)
                {
                    m_statusDetail = value;
                    OnPropertyChanged("StatusDetail");
                }
            }
        }

        public virtual string AccessLevelText
        {
            get { return m_accessLevelText; }
            set
            {
                if (m_accessLevelText != value)
                {
                    m_accessLevelText = value;
                    OnPropertyChanged("AccessLevelText");
                }
            }
        }
        
        /// <summary>
        /// Shows only the first team in the list. With an empty list it falls back to the localized
        /// "none" string. There is no setter, so no change event is raised for this property
        /// itself.
        /// </summary>
        public string PrivateSharingText
        {
            get 
            {
                if (m_privateSharingTeams.Count > 0)
                {
                   return m_privateSharingTeams[0];
                }
                else
                {
                    return Application.Current.GetString("ContentSyncStatusDialog_SharingTokens_None"); 
                }
            }
        }
        
        /// <summary>
        /// Chooses a localized string by count. A count of 0 gives the "none" text and 1 gives the
        /// "one" text. Any larger count is passed as the format argument, so a count of 3 fills {0}
        /// in the multiple-shares template.
        /// </summary>
        public string PublicSharingText
        {
            get
            {                
                if (m_publicSharingCount == 0u)
                {
                    return Application.Current.GetString("ContentSyncStatusDialog_SharingTokens_None");
                }
                else if (m_publicSharingCount == 1u)
                {
                    return Application.Current.GetString("ContentSyncStatusDialog_SharingTokens_One");
                }
                else
                {
                    uint numPublicShares = m_publicSharingCount;
                    return string.Format(Application.Current.GetString("ContentSyncStatusDialog_SharingTokens_Mulitple"), numPublicShares);
                }
            }
        }

        public virtual string IconName
        {
            get { return m_iconName; }
            set
            {
                if (m_iconName != value)
                {
                    m_iconName = value;
                    OnPropertyChanged("IconName");
                }
            }
        }
        
        /// <summary>
        /// ImageSource is compared by reference, so a new image object with identical content still
        /// raises a change.
        /// </summary>
        public virtual ImageSource PreviewImage
        {
            get { return m_previewImage; }
            set
            {
                if (m_previewImage != value)
                {
                    m_previewImage = value;
                    OnPropertyChanged("PreviewImage");
                }
            }
        }
                        
        public virtual bool DeliveryOptimised
        {
            get { return m_deliveryOptimised; }
            set
            {
                if (m_deliveryOptimised != value)
                {
                    m_deliveryOptimised = value;
                    OnPropertyChanged("DeliveryOptimised");
                }
            }
        }
        
        /// <summary>
        /// The command properties have no change notification, so a binding that has already read
        /// them will not see a command assigned later.
        /// </summary>
        public virtual System.Windows.Input.ICommand RevokePublicSharesCommand 
        { 
            get { return m_revokePublicSharesCommand; }
            set { m_revokePublicSharesCommand = value; }
        }

        public virtual System.Windows.Input.ICommand UninstallCommand
        {
            get { return m_uninstallCommand; }
            set { m_uninstallCommand = value; }
        }
        
        /// <summary>
        /// Copies the delegate to a local first. This way a handler removed between the null check
        /// and the call cannot cause a null invocation.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region Life Cycle
        /// <summary>
        /// Private so that callers must go through the factories, which set ObjectIsEntity and run
        /// the first Update. Subscribing here keeps every instance attached to the service until
        /// Dispose runs.
        /// </summary>
        private ContentSyncStatusDataSource(Guid objectUid)
        {
            m_objectUid = objectUid;

            var interopService = Application.Current.GetService<InteropService>();
            interopService.ContentSyncStatusRequiresUpdate += OnSyncStatusRequiresUpdate;
            interopService.SyncControlledContentChanged += OnSyncControlledContentChanged;

            // Each DelegateCommand pairs its action with a can-execute predicate.
            m_revokePublicSharesCommand = new DelegateCommand(RevokePublicShares, CanRevokePublicShares);
            m_uninstallCommand = new DelegateCommand(Uninstall, CanUninstall);
        }
        #endregion
        
        #region Event Delegates
        /// <summary>
        /// Revoking is offered only for a single entity that currently has at least one public
        /// share. Collections never qualify.
        /// </summary>
        private bool CanRevokePublicShares(object parameter)
        {
            return ObjectIsEntity && m_publicSharingCount > 0u;
        }

        /// <summary>
        /// Both service events lead to a full Update. The event arguments are not read, so every
        /// raise of either event refreshes this instance.
        /// </summary>
        private void OnSyncStatusRequiresUpdate(object sender, ContentSyncStatusRequiresUpdateEventArgs e)
        {
            Update();
        }
        
        private void OnSyncControlledContentChanged(object sender, SyncControlledContentChangedEventArgs e)
        {
            Update();
        }

        #endregion
        
        #region Cleanup
        /// <summary>
        /// Only the disposing path does work. It looks up the same service and removes both
        /// handlers, which releases the service's references to this instance and stops further
        /// Update calls. Called with false, the method does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                var interopService = Application.Current.GetService<Velmelia.Interop.Persona.Services.InteropService>();
                interopService.ContentSyncStatusRequiresUpdate -= OnSyncStatusRequiresUpdate;
                interopService.SyncControlledContentChanged -= OnSyncControlledContentChanged;
            }
        }

        /// <summary>
        /// A second call removes handlers that are already gone, which in C# has no effect.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Backing Fields

        private bool m_objectIsEntity;
        /// <summary>
        /// The Guid passed to the factory. Whether it names an entity or a collection depends on
        /// m_objectIsEntity.
        /// </summary>
        private Guid m_objectUid;
        
        private string m_name;
        private string m_friendlyName;
        private string m_description;
        private string m_author;

        private string m_createdDate;
        private string m_modifiedDate;

        private string m_statusText;
        private string m_statusDetail;
        private string m_accessLevelText;

        /// <summary>
        /// Team names for private sharing. PrivateSharingText displays only the first entry.
        /// </summary>
        private List<string> m_privateSharingTeams;
        /// <summary>
        /// Unsigned count of public shares. It drives both PublicSharingText and
        /// CanRevokePublicShares.
        /// </summary>
        private uint m_publicSharingCount;

        private string m_iconName;
        private ImageSource m_previewImage;
        
        private bool m_deliveryOptimised;

        private System.Windows.Input.ICommand m_revokePublicSharesCommand;
        private System.Windows.Input.ICommand m_uninstallCommand;
        #endregion
    }
}
