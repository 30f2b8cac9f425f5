/*
 * Keeps a bindable list of field view models in step with the document engine. The constructor
 * subscribes to engine notifications, checks the language context and fills the list. Later
 * notifications about documents, defaults or fields refill the list, while selection and story
 * changes only recheck the language. Child models are hooked up through ConfigureModel, so that
 * expanding or collapsing a category is written into the saved field settings. Dispose removes the
 * subscriptions, and each exposed property raises a change notification only when the new value is
 * a different reference.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using Velmelia.Interop.Persona.Settings;

namespace Velmelia.Interop.Persona.Data
{
    public partial class FieldsPageDataSource : DataSourceWithTool
    {
        /// <summary>
        /// The list handed to bindings; the constructor makes it non-null, but the Fields setter
        /// can replace it with any value, including null.
        /// </summary>
        private ObservableCollection<FieldViewModel> m_fields;
        private CollectionViewSource m_collectionViewSource;
        private ICommand m_setValueCommand;
        private ICommand m_insertGlyphCommand;

        protected string m_contextLanguageId;

        /// <summary>
        /// The page follows the document's fields: it is filled now and again whenever the engine
        /// reports a change to the documents, their defaults or their fields, and it looks again
        /// at the language of the text where the selection or a story changes.
        /// </summary>
        public FieldsPageDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
            // Created before anything else so the calls below already have a list to work with.
            m_fields = new ObservableCollection<FieldViewModel>();
            InstallNotifications(true);
            // The language is checked before the first fill, the same order used when a new
            // document arrives.
            OnPossibleLanguageChange();
            Fill();
        }

        /// <summary>
        /// Adds or removes this page's handlers for seven engine notifications; both branches must
        /// name the same handlers, or one left attached keeps this object reachable from the
        /// service after dispose.
        /// </summary>
        private void InstallNotifications(bool install)
        {
            Velmelia.Interop.Persona.Services.InteropService service = GetService<Velmelia.Interop.Persona.Services.InteropService>();
            // Without the interop service there is nothing to attach to, so both installing and
            // removing quietly do nothing.
            if (service == null)
                return;
            if (install)
            {
                service.DocumentDefaultsChangedNotification += OnDocumentDefaultsChangedNotification;
                service.NewDocumentNotification += OnNewDocumentNotification;
                service.CloseDocumentNotification += OnCloseDocumentNotification;
                service.FieldChangedNotification += OnFieldChangedNotification;
                service.AvailableFieldsChangedNotification += OnAvailableFieldsChangedNotification;
                service.NewSelectionNotification += OnNewSelectionNotification;
                service.StoryChangedNotification += OnStoryChangedNotification;
            }
            else
            {
                service.DocumentDefaultsChangedNotification -= OnDocumentDefaultsChangedNotification;
                service.NewDocumentNotification -= OnNewDocumentNotification;
                service.CloseDocumentNotification -= OnCloseDocumentNotification;
                service.FieldChangedNotification -= OnFieldChangedNotification;
                service.AvailableFieldsChangedNotification -= OnAvailableFieldsChangedNotification;
                service.NewSelectionNotification -= OnNewSelectionNotification;
                service.StoryChangedNotification -= OnStoryChangedNotification;
            }
        }

        /// <summary>
        /// Only an explicit dispose detaches from the service; the finalizer path skips the events
        /// and goes straight to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                InstallNotifications(false);
            base.Dispose(disposing);
        }

        public virtual ObservableCollection<FieldViewModel> Fields
        {
            get
            {
                return m_fields;
            }
            set
            {
                // Reference comparison: assigning the same instance raises no PropertyChanged,
                // while a different instance always does.
                if (m_fields != value)
                {
                    m_fields = value;
                    OnPropertyChanged("Fields");
                }
            }
        }

        public virtual CollectionViewSource FieldGroups
        {
            get
            {
                return m_collectionViewSource;
            }
            set
            {
                if (m_collectionViewSource != value)
                {
                    m_collectionViewSource = value;
                    OnPropertyChanged("FieldGroups");
                }
            }
        }
        public virtual ICommand SetValueCommand
        {
            get
            {
                return m_setValueCommand;
            }
            set
            {
                if (m_setValueCommand != value)
                {
                    m_setValueCommand = value;
                    OnPropertyChanged("SetValueCommand");
                }
            }
        }

        public virtual ICommand InsertGlyphCommand
        {
            get
            {
                return m_insertGlyphCommand;
            }
            set
            {
                if (m_insertGlyphCommand != value)
                {
                    m_insertGlyphCommand = value;
                    OnPropertyChanged("InsertGlyphCommand");
                }
            }
        }

        /// <summary>
        /// Call for each model that joins the list, and DetachModel when it leaves, so its category
        /// expansion keeps being saved; GC.KeepAlive holds this object alive until the handler is
        /// attached.
        /// </summary>
        protected void ConfigureModel(FieldViewModel model)
        {
            model.PropertyChanged += OnModelPropertyChanged;
            GC.KeepAlive(this);
        }

        protected void DetachModel(FieldViewModel model)
        {
            model.PropertyChanged -= OnModelPropertyChanged;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Reacts only to IsExpanded from FieldViewModel senders: expanding a model whose
        /// CategoryName is "Date" adds "Date" to the saved expanded categories, and collapsing it
        /// removes "Date" again.
        /// </summary>
        protected void OnModelPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            FieldViewModel model = sender as FieldViewModel;
            if (model != null)
            {
                // update expanded categories if "IsExpanded" changed
                if (string.Equals(args.PropertyName, "IsExpanded"))
                {
                    // Settings are looked up on the running application each time, so
                    // Application.Current must be set when this runs.
                    FieldsSettings fieldSettings = Application.Current.GetSettings<FieldsSettings>();
                    if (model.IsExpanded)
                    {
                        fieldSettings.ExpandedCategories.Add(model.CategoryName);
                    }
                    else
                    {
                        fieldSettings.ExpandedCategories.Remove(model.CategoryName);
                    }
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Changed defaults, closed documents, changed fields and changed field lists only trigger
        /// a refill; none of them recheck the language.
        /// </summary>
        protected void OnDocumentDefaultsChangedNotification(object sender, DocumentDefaultsChangedNotificationEventArgs e)
        {
            Fill();
        }

        /// <summary>
        /// A new document may bring a different language, so the language is checked before the
        /// list is rebuilt.
        /// </summary>
        protected void OnNewDocumentNotification(object sender, NewDocumentNotificationEventArgs e)
        {
            OnPossibleLanguageChange();
            Fill();
        }

        protected void OnCloseDocumentNotification(object sender, CloseDocumentNotificationEventArgs e)
        {
            Fill();
        }

        protected void OnFieldChangedNotification(object sender, FieldChangedNotificationEventArgs e)
        {
            Fill();
        }

        protected void OnAvailableFieldsChangedNotification(object sender, AvailableFieldsChangedNotificationEventArgs e)
        {
            Fill();
        }

        /// <summary>
        /// Base-class hook for a document change; handled like the engine notifications, with a
        /// refill.
        /// </summary>
        protected override void OnDocumentChanged()
        {
            Fill();
        }

        /// <summary>
        /// Selection and story changes leave the field list as it is and only recheck the language.
        /// </summary>
        protected void OnNewSelectionNotification(object sender, NewSelectionNotificationEventArgs e)
        {
            OnPossibleLanguageChange();
        }

        protected void OnStoryChangedNotification(object sender, StoryChangedNotificationEventArgs e)
        {
            OnPossibleLanguageChange();
        }

    }
}
