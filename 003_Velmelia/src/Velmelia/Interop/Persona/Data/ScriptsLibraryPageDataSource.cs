/*
 * Presents the script library as a two-level view model: a list of Category objects, each holding
 * an observable collection of Script items, plus a set of commands that a view binds to.
 * Reordering, dropping and duplicating are sent to ContentBaseTarget by numeric category and
 * script index, and the data source calls Update after each such call, in most cases only when it
 * reports success. The enablement of each command is decided either by a ContentBaseTarget check,
 * where a result of 0 means allowed, or by a ContextBaseTarget trusted-configuration test. Connect
 * subscribes to two notifications that each call Update, and Disconnect removes the same handlers,
 * so the two are meant to be called in pairs. List mode and each category's expanded state are
 * persisted through LibrarySettings from the settings service.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using Affinity;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;
using Velmelia.Interop.Persona.UserInterface;
using static System.Diagnostics.Debug;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// This is a wrapper to handle the native interface IScriptsLibraryPageDataSource in .Net
    /// The data source shows the scripts of the library, grouped by category
    /// </summary>
    public partial class ScriptsLibraryPageDataSource : PageDataSource
    {
        #region Types

        /// <summary>
        /// A script item, as displayed in the scripts library.
        /// </summary>
        public partial class Script : DisposableObject, INotifyPropertyChanged
        {
            /// <summary>
            /// Creates a new script item.
            /// </summary>
            public Script(ScriptsLibraryPageDataSource.Category parentCategory)
            {
                // Builds a placeholder item. With no data source, IsPlaceholder reports true,
                // Index stays 0, title and description stay null, and both OnApply and
                // OpenInEditor return without doing anything.
                m_parentCategory = parentCategory;

                // success becomes true only after the command exists. If DelegateCommand's
                // constructor throws, the finally block disposes this half-built item and the
                // exception still reaches the caller.
                var success = false;
                try
                {
                    m_applyCommand = new DelegateCommand(OnApply);

                    success = true;
                }
                finally
                {
                    if (!success)
                    {
                        // Cleanup runs only on the failure path; a fully constructed item is left
                        // to its owner to dispose.
                        Dispose(true);
                    }
                }
            }

            /// <summary>
            /// Creates a new script item.
            /// </summary>
            public Script(UInt64 index, string description, string title, ScriptsLibraryPageDataSource.Category parentCategory, ScriptsLibraryPageDataSource dataSource)
            {
                // The full constructor keeps the numeric index and the owning data source. The
                // index and the parent category's Index are the pair that the outer class passes
                // to every ContentBaseTarget item check and move.
                m_index = index;
                m_parentCategory = parentCategory;
                m_description = description;
                m_title = title;
                // A non-null data source is what turns this into a real item rather than a
                // placeholder, and it is the object OnApply and OpenInEditor route their commands
                // through.
                m_dataSource = dataSource;

                var success = false;
                try
                {
                    // Uses the same guarded creation as the placeholder constructor. ApplyCommand
                    // is the only command an item owns, and it routes to OnApply with no
                    // CanExecute predicate passed.
                    m_applyCommand = new DelegateCommand(OnApply);

                    success = true;
                }
                finally
                {
                    if (!success)
                    {
                        Dispose(true);
                    }
                }
            }

            /// <summary>
            /// Adds nothing to the base cleanup. In particular, m_applyCommand is not disposed
            /// here, in line with the CA2213 suppression on that field.
            /// </summary>
            protected override void DisposeManagedResources()
            {
                base.DisposeManagedResources();
            }

            /// <summary>
            /// Opens the content of this script in the editor.
            /// </summary>
            public void OpenInEditor()
            {
                // CanExecute is asked first so that CanEditScript's rules apply. A placeholder, a
                // context without a trusted configuration, or a failed Edit item check each leave
                // the editor closed.
                if (null != m_dataSource && m_dataSource.EditScriptCommand.CanExecute(this))
                {
                    m_dataSource.EditScriptCommand.Execute(this);
                }
            }

            /// <summary>
            /// Gets whether the script is a placeholder item.
            /// </summary>
            public bool IsPlaceholder
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    // An item counts as a placeholder exactly when it was built without a data
                    // source, as the one-argument constructor does. CanEditScript,
                    // CanToggleTrusted, CanExportScript and CanExportResources all refuse
                    // placeholders.
                    return null == m_dataSource;
                }
            }
            /// <summary>
            /// Gets the index of this object.
            /// </summary>
            public virtual UInt64 Index
            {
                get
                {
                    // Index has no setter, so an item's native index can change only by building a
                    // new item.
                    return this.m_index;
                }
            }
            /// <summary>
            /// Gets or sets the description.
            /// </summary>
            public virtual string Description
            {
                get
                {
                    return this.m_description;
                }
                set
                {
                    // String inequality compares contents, so assigning an equal string raises no
                    // PropertyChanged. Going from null to an empty string does count as a change.
                    if (this.m_description != value)
                    {
                        this.m_description = value;
                        OnPropertyChanged("Description");
                    }
                }
            }
            /// <summary>
            /// Gets or sets the title.
            /// </summary>
            public virtual string Title
            {
                get
                {
                    return this.m_title;
                }
                set
                {
                    // Uses the same change guard as Description: only a title with different
                    // contents raises the event.
                    if (this.m_title != value)
                    {
                        this.m_title = value;
                        OnPropertyChanged("Title");
                    }
                }
            }
            /// <summary>
            /// Gets or sets the parent category.
            /// </summary>
            public virtual ScriptsLibraryPageDataSource.Category ParentCategory
            {
                get
                {
                    return this.m_parentCategory;
                }
                set
                {
                    // Category defines no equality operator, so this compares references. A
                    // different Category instance with the same Index still counts as a change and
                    // raises the event.
                    if (this.m_parentCategory != value)
                    {
                        this.m_parentCategory = value;
                        OnPropertyChanged("ParentCategory");
                    }
                }
            }
            /// <summary>
            /// Gets the apply command.
            /// </summary>
            public virtual ICommand ApplyCommand
            {
                get
                {
                    return this.m_applyCommand;
                }
            }
            /// <summary>
            /// Occurs when a property value changes.
            /// </summary>
            [SuppressMessage("Microsoft.Design", "CA1003:UseGenericEventHandlerInstances")]
            public virtual event PropertyChangedEventHandler PropertyChanged;
#pragma warning disable 1591
            /// <summary>
            /// Native position of the script within its category. It is always sent together with
            /// ParentCategory.Index, so both must be current for a check or a move to address the
            /// right script.
            /// </summary>
            private UInt64 m_index = 0L;
            private ScriptsLibraryPageDataSource.Category m_parentCategory = null;
            private string       m_description = null;
            /// <exclude/>
            private string       m_title = null;

            /// <summary>
            /// Created once in a constructor and never replaced. Every Script instance therefore
            /// has its own command object.
            /// </summary>
            [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "m_applyCommand")]
            private ICommand    m_applyCommand = null;
            /// <exclude/>
            private ScriptsLibraryPageDataSource     m_dataSource = null;

            /// <summary>
            /// Raises the <see cref="PropertyChanged"/> event.
            /// </summary>
            /// <param value0="this"/>
            /// <param value1="new PropertyChangedEventArgs(propertyName)"/>
            protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
            {
                // Copying the delegate into a local first means that a handler removed between the
                // null check and the call cannot leave a null delegate to invoke.
                var handler = this.PropertyChanged;
                if (null != handler)
                {
                    handler(value0, value1);
                }
            }

            /// <summary>
            /// Raises the <see cref="PropertyChanged"/> event.
            /// </summary>
            /// <param name="propertyName"></param>
            protected virtual void OnPropertyChanged(string propertyName)
            {
                // Every Script setter funnels through here, with this item as the sender and the
                // property name as the only argument.
                raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            /// <summary>
            /// Routes the item's ApplyCommand to one of the two outer commands, chosen by the
            /// keyboard state at the moment of execution. The command parameter is ignored, and
            /// this item is passed on instead.
            /// </summary>
            private void OnApply(object parameter)
            {
                // A placeholder has no data source, so applying it does nothing.
                if (null == m_dataSource)
                    return;
                // if the ALT key is down, we will attempt to open the script in the editor
                if (Keyboard.IsKeyDown(Key.LeftAlt))
                {
                    // Only the left Alt key is tested; with only right Alt held, the script is
                    // applied. If editing is refused, nothing happens at all; the code does not
                    // fall through to applying.
                    if(m_dataSource.EditScriptCommand.CanExecute(this))
                        m_dataSource.EditScriptCommand.Execute(this);
                }
                else
                {
                    // Without left Alt, the item is handed to the data source's
                    // ApplyScriptCommand. That command was built with no predicate, so this
                    // CanExecute check adds no condition of its own.
                    if (m_dataSource.ApplyScriptCommand.CanExecute(this))
                        m_dataSource.ApplyScriptCommand.Execute(this);
                }

            }
        }

        /// <summary>
        /// A category of script items.
        /// </summary>
        public class Category : INotifyPropertyChanged
        {
            /// <summary>
            /// Creates a new instance.
            /// </summary>
            /// <param name="name">The name of the category.</param>
            public Category(string name, string iconName, UInt64 uid, ScriptsLibraryPageDataSource dataSource)
            {
                // The uid becomes Index. Expanded, DuplicateCategory, the move commands and every
                // category check identify the category by this value alone.
                m_index = uid;
                m_name = name;
                m_iconName = iconName;
                // Each category starts with its own empty scripts collection. This constructor
                // never fills it.
                m_scripts = new ObservableCollection<Script>();
                m_dataSource = dataSource;
            }

            /// <summary>
            /// Gets or sets the category name.
            /// </summary>
            public virtual string Name
            {
                get
                {
                    return this.m_name;
                }
                set
                {
                    if (this.m_name != value)
                    {
                        this.m_name = value;
                        // Renaming only changes the local value and raises the event; no
                        // ContentBaseTarget call is made here.
                        this.OnPropertyChanged("Name");
                    }
                }
            }

            /// <summary>
            /// Gets or sets the icon name.
            /// </summary>
            public virtual string IconName
            {
                get
                {
                    return this.m_iconName;
                }
                set
                {
                    if (this.m_iconName != value)
                    {
                        this.m_iconName = value;
                        this.OnPropertyChanged("IconName");
                    }
                }
            }

            /// <summary>
            /// Gets or sets the index.
            /// </summary>
            public virtual UInt64 Index
            {
                get
                {
                    return this.m_index;
                }
                set
                {
                    // Changing Index also changes which entry of the saved collapsed set Expanded
                    // reads, since that set is keyed by index.
                    if (this.m_index != value)
                    {
                        this.m_index = value;
                        this.OnPropertyChanged("Index");
                    }
                }
            }

            /// <summary>
            /// Gets the collection of scripts in this category.
            /// </summary>
            public virtual ObservableCollection<Script> Scripts
            {
                get
                {
                    // There is no setter, and the field is assigned only in the constructor.
                    // Bindings therefore keep the same collection instance for the category's
                    // whole lifetime.
                    return this.m_scripts;
                }
            }

            /// <summary>
            /// Gets or sets the selected script in this category.
            /// </summary>
            public virtual Script SelectedScript
            {
                get
                {
                    return this.m_selectedScript;
                }
                set
                {
                    // Compares Script references, so selecting the already selected item again
                    // raises nothing.
                    if (this.m_selectedScript != value)
                    {
                        this.m_selectedScript = value;
                        OnPropertyChanged("SelectedScript");
                    }
                }
            }

            /// <summary>
            /// Gets a singleton category instance.
            /// </summary>
            [SuppressMessage("Microsoft.Design", "CA1000:DoNotDeclareStaticMembersOnGenericTypes")]
            public static Category Empty
            {
                get
                {
                    // Empty is built once during type initialization, with an empty name and icon,
                    // index 0 and no data source, and every caller shares that instance.
                    return m_sEmpty;
                }
            }

            /// <summary>
            /// Gets or sets whether the category is expanded.
            /// </summary>
            public bool Expanded
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    // The settings are fetched from Application.Current on every get rather than
                    // cached. The data source's own service provider is not used here.
                    LibrarySettings settings = Application.Current.GetService<ISettingsService>().GetSettings<LibrarySettings>();
                    if (null != settings.State)
                    {
                        // settings.State holds the indices of collapsed categories. Example: with
                        // State = {3, 7}, category 7 reports false and category 5 reports true.
                        // The index is narrowed to int before lookup.
                        if(settings.State.Contains( (int)m_index))
                            return false; // items are saved as collapsed so that the default behaviour is to be expanded
                    }
                    // Expanded is the default: true is returned when State is null or does not
                    // contain the index.
                    return true;
                }
                [param: MarshalAs(UnmanagedType.U1)]
                set
                {
                    // Setting true removes the index from the collapsed set, and setting false
                    // adds it. Each change is guarded by Contains, so the set never holds the same
                    // index twice. When State is null, nothing is stored and no event is raised.
                    LibrarySettings settings = Application.Current.GetService<ISettingsService>().GetSettings<LibrarySettings>();
                    if (null != settings.State)
                    {
                        if(value)
                        {
                            if(settings.State.Contains((int)m_index))
                                settings.State.Remove( (int)m_index);
                        }
                        else
                        {
                            if(!settings.State.Contains((int)m_index))
                                settings.State.Add( (int)m_index);
                        }
                        // The event is raised after every set with a non-null State, even when the
                        // stored state did not change.
                        OnPropertyChanged("Expanded");
                    }
                }
            }

            /// <summary>
            /// Occurs when a property value changes.
            /// </summary>
            [SuppressMessage("Microsoft.Design", "CA1003:UseGenericEventHandlerInstances")]
            public virtual event PropertyChangedEventHandler PropertyChanged;
#pragma warning restore 1591
            /// <summary>
            /// Native identifier of the category, taken from the constructor's uid.
            /// </summary>
            private UInt64 m_index = 0L;
            private string                                  m_name = null;
            private string                                  m_iconName = null;
            private string                        m_steps = null;
            private ScriptsLibraryPageDataSource.Script              m_selectedScript = null;
            private ObservableCollection<Script>            m_scripts = null;

            /// <exclude/>
            private ScriptsLibraryPageDataSource             m_dataSource = null;

            /// <summary>
            /// Raises the <see cref="PropertyChanged"/> event.
            /// </summary>
            /// <param value0="this"/>
            /// <param value1="new PropertyChangedEventArgs(propertyName)"/>
            protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
            {
                // Uses the same local-copy pattern as in Script, so a handler removed concurrently
                // cannot cause a null invocation.
                var handler = this.PropertyChanged;
                if (null != handler)
                {
                    handler(value0, value1);
                }
            }

            /// <summary>
            /// Raises the <see cref="PropertyChanged"/> event.
            /// </summary>
            /// <param name="propertyName"></param>
            protected virtual void OnPropertyChanged(string propertyName)
            {
                raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }

           /// <summary>
           /// The shared Empty instance has a null data source and index 0. Reading its Expanded
           /// property still consults the settings entry for index 0.
           /// </summary>
           [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "ScriptsLibraryPageDataSource.Category.m_sEmpty")]
            [SuppressMessage("Microsoft.Usage", "CA2211:NonConstantFieldsShouldNotBeVisible")]
            private static Category m_sEmpty = new Category("", "", 0, null);
        }
        #endregion

        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        public ScriptsLibraryPageDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
        {
            // Both collections exist before any command or setting is touched, so Scripts and
            // Categories never return null once construction succeeds.
            m_scripts = new ObservableCollection<Script>();
            m_categories = new List<Category>();
            m_serviceProvider = serviceProvider;
            // True is only a starting value. It is overwritten from LibrarySettings.ListMode a few
            // lines below.
            m_isListMode = true;  //default
            var success = false;
            try
            {
                // Commands given only an action get no CanExecute predicate. The others pair an
                // action with the matching Can method of this class, and those methods are what
                // UpdateCommands re-queries.
                m_addCategoryCommand = new DelegateCommand(AddCategory);
                // we create as many commands as possible now, so that they can potentially enable and disable themselves
                // some of them predicate on others for example, some need a category to be selected
                m_renameCategoryCommand = new DelegateCommand(RenameCategory, CanRenameCategory);
                // CanDuplicateCategory, CanDeleteCategory and CanRenameCategory each cast their
                // parameter to Category. A binding must therefore pass a Category or null to these
                // commands.
                m_duplicateCategoryCommand = new DelegateCommand(DuplicateCategory, CanDuplicateCategory);
                m_deleteCategoryCommand = new DelegateCommand(DeleteCategory, CanDeleteCategory);
                m_showAsListCommand = new DelegateCommand(ShowAsList);
                m_moveCategoryUpCommand = new DelegateCommand(MoveCategoryUp, CanMoveCategoryUp);
                m_moveCategoryDownCommand = new DelegateCommand(MoveCategoryDown, CanMoveCategoryDown);
                m_renameScriptCommand = new DelegateCommand(RenameScript, CanRenameScript);
                m_editScriptDescriptionCommand = new DelegateCommand(EditScriptDescription, CanEditScriptDescription);
                m_editScriptCommand = new DelegateCommand(EditScript, CanEditScript);
                m_toggleTrustedCommand = new DelegateCommand(ToggleTrusted, CanToggleTrusted);
                m_newScriptCommand = new DelegateCommand(NewScript);
                m_deleteScriptCommand = new DelegateCommand(DeleteScript, CanDeleteScript);
                m_applyScriptCommand = new DelegateCommand(ApplyScript);
                m_importCategoryCommand = new DelegateCommand(ImportCategory, CanImportCategory);
                m_exportCategoryCommand = new DelegateCommand(ExportCategory);
                m_importScriptCommand = new DelegateCommand(ImportScript, CanImportScript);
                m_exportScriptCommand = new DelegateCommand(ExportScript, CanExportScript);
                m_importResourcesCommand = new DelegateCommand(ImportResources, CanImportResources);
                m_exportResourcesCommand = new DelegateCommand(ExportResources, CanExportResources);
                m_removeResourcesCommand = new DelegateCommand(RemoveResources, CanRemoveResources);                
                // Search only calls Update, as changing SearchText does.
                m_searchCommand = new DelegateCommand(Search);

                // Settings come from the service provider passed in. Update then runs once here
                // and runs again in Connect.
                LibrarySettings settings = serviceProvider.GetService<ISettingsService>().GetSettings<LibrarySettings>();
                m_isListMode = settings.ListMode;

                Update();

                success = true;
            }
            finally
            {
                if (!success)
                {
                    // On failure, the partly built data source is disposed before the exception
                    // leaves the constructor.
                    Dispose(true);
                }
            }
        }

        /// <summary>
        /// Connects the view model to the PagePersonas.
        /// </summary>
        public void Connect()
        {
            // Subscribes two handlers that both just call Update, then runs Update directly, since
            // notifications raised before subscription were never received.
            m_serviceProvider.GetService<INotificationService>().ScriptsChanged += NotificationService_ScriptsChanged;

            m_serviceProvider.GetService<InteropService>().PropertyCollectionChangeNotification += new PropertyCollectionChangeNotificationHandler(InteropService_PropertyCollectionChanged);

            Update();
        }

        /// <summary>
        /// Disconnects the view model from the PagePersonas.
        /// </summary>
        public void Disconnect()
        {
            m_serviceProvider.GetService<INotificationService>().ScriptsChanged -= NotificationService_ScriptsChanged;

            // A fresh delegate instance still removes the earlier one, because delegates compare
            // equal when their target and method match.
            m_serviceProvider.GetService<InteropService>().PropertyCollectionChangeNotification -= new PropertyCollectionChangeNotificationHandler(InteropService_PropertyCollectionChanged);

            // GC.KeepAlive keeps this instance reachable until both unsubscriptions have
            // completed.
            GC.KeepAlive(this);
        }

        #region Properties
        /// <summary>
        /// Gets the list of scripts in the active category.
        /// </summary>
        public virtual ObservableCollection<Script> Scripts
        {
            get
            {
                // This collection is a separate instance from each Category's Scripts collection.
                return m_scripts;
            }
        }

        /// <summary>
        /// Gets the list of categories.
        /// </summary>
        public virtual List<Category> Categories
        {
            get
            {
                // A plain List, so adding or removing categories raises no collection-change
                // notification. ValidateCategoryName scans this list for duplicate names.
                return m_categories;
            }
        }

        /// <summary>
        /// Gets the add category command.
        /// </summary>
        public virtual ICommand AddCategoryCommand
        {
            get
            {
                return m_addCategoryCommand;
            }
        }

        /// <summary>
        /// Gets the delete category command.
        /// </summary>
        public virtual ICommand DeleteCategoryCommand
        {
            get
            {
                return m_deleteCategoryCommand;
            }
        }

        /// <summary>
        /// Gets the rename category command.
        /// </summary>
        public virtual ICommand RenameCategoryCommand
        {
            get
            {
                return m_renameCategoryCommand;
            }
        }

        /// <summary>
        /// Gets the duplicate category command.
        /// </summary>
        public virtual ICommand DuplicateCategoryCommand
        {
            get
            {
                return m_duplicateCategoryCommand;
            }
        }

        /// <summary>
        /// Gets the show as list command.
        /// </summary>
        public virtual ICommand ShowAsListCommand
        {
            get
            {
                return m_showAsListCommand;
            }
        }

        /// <summary>
        /// Gets the move category up command.
        /// </summary>
        public virtual ICommand MoveCategoryUpCommand
        {
            get
            {
                return m_moveCategoryUpCommand;
            }
        }

        /// <summary>
        /// Gets the move category down command.
        /// </summary>
        public virtual ICommand MoveCategoryDownCommand
        {
            get
            {
                return m_moveCategoryDownCommand;
            }
        }

        /// <summary>
        /// Gets the rename script command.
        /// </summary>
        public virtual ICommand RenameScriptCommand
        {
            get
            {
                return m_renameScriptCommand;
            }
        }

        /// <summary>
        /// Gets the delete script command.
        /// </summary>
        public virtual ICommand DeleteScriptCommand
        {
            get
            {
                return m_deleteScriptCommand;
            }
        }

        /// <summary>
        /// Gets the edit script command.
        /// </summary>
        public virtual ICommand EditScriptCommand
        {
            get
            {
                return m_editScriptCommand;
            }
        }

        /// <summary>
        /// Gets the add script command.
        /// </summary>
        public virtual ICommand NewScriptCommand
        {
            get
            {
                return m_newScriptCommand;
            }
        }

        /// <summary>
        /// Gets the edit script description command.
        /// </summary>
        public virtual ICommand EditScriptDescriptionCommand
        {
            get
            {
                return m_editScriptDescriptionCommand;
            }
        }

        /// <summary>
        /// Gets the toggle trusted command.
        /// </summary>
        public virtual ICommand ToggleTrustedCommand
        {
            get
            {
                return m_toggleTrustedCommand;
            }
        }

        /// <summary>
        /// Gets the apply command.
        /// </summary>
        public virtual ICommand ApplyScriptCommand
        {
            get
            {
                return m_applyScriptCommand;
            }
        }

        /// <summary>
        /// Gets the import category command.
        /// </summary>
        public virtual ICommand ImportCategoryCommand
        {
            get
            {
                return m_importCategoryCommand;
            }
        }

        /// <summary>
        /// Gets the export category command.
        /// </summary>
        public virtual ICommand ExportCategoryCommand
        {
            get
            {
                return m_exportCategoryCommand;
            }
        }

        /// <summary>
        /// Gets the import script command.
        /// </summary>
        public virtual ICommand ImportScriptCommand
        {
            get
            {
                return m_importScriptCommand;
            }
        }

        /// <summary>
        /// Gets the export script command.
        /// </summary>
        public virtual ICommand ExportScriptCommand
        {
            get
            {
                return m_exportScriptCommand;
            }
        }

        /// <summary>
        /// Gets the import resources command.
        /// </summary>
        public virtual ICommand ImportResourcesCommand
        {
            get
            {
                return m_importResourcesCommand;
            }
        }

        /// <summary>
        /// Gets the export resources command.
        /// </summary>
        public virtual ICommand ExportResourcesCommand
        {
            get
            {
                return m_exportResourcesCommand;
            }
        }

        /// <summary>
        /// Gets the remove resources command.
        /// </summary>
        public virtual ICommand RemoveResourcesCommand
        {
            get
            {
                return m_removeResourcesCommand;
            }
        }
        /// <summary>
        /// Gets or sets the search command.
        /// </summary>
        public virtual ICommand SearchCommand
        {
            get
            {
                return m_searchCommand;
            }
            set
            {
                // Assigning a different command raises PropertyChanged through this class's
                // override, whose body is empty. The replacement is also not re-queried by
                // UpdateCommands.
                if (this.m_searchCommand != value)
                {
                    this.m_searchCommand = value;
                    OnPropertyChanged("SearchCommand");
                }
            }
        }

        /// <summary>
        /// Gets or sets the colour profile.
        /// </summary>
        public virtual ColourProfiles ColourProfile
        {
            get
            {
                return m_colourProfile;
            }
            set
            {
                if (this.m_colourProfile != value)
                {
                    this.m_colourProfile = value;
                    OnPropertyChanged("ColourProfile");
                }
            }
        }

        /// <summary>
        /// Gets or sets the search text.
        /// </summary>
        public virtual string SearchText
        {
            get
            {
                return m_searchText;
            }
            set
            {
                // Update runs with the new text at once. The notification that follows goes
                // through the empty OnPropertyChanged override.
                if (this.m_searchText != value)
                {
                    this.m_searchText = value;
                    Update();
                    OnPropertyChanged("SearchText");
                }
            }
        }
        /// <summary>
        /// Gets or sets whether the library is a list mode.
        /// </summary>
        public virtual bool IsListMode
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_isListMode;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Changing this value persists nothing; ShowAsList is what copies the current
                // value into LibrarySettings.
                if (this.m_isListMode != value)
                {
                    this.m_isListMode = value;
                    OnPropertyChanged("IsListMode");
                }
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Updates the state of the commands.
        /// </summary>
        public void UpdateCommands()
        {
            ((DelegateCommand)m_moveCategoryDownCommand).RaiseCanExecuteChanged();
            ((DelegateCommand)m_moveCategoryUpCommand).RaiseCanExecuteChanged();
            ((DelegateCommand)m_renameScriptCommand).RaiseCanExecuteChanged();
            ((DelegateCommand)m_editScriptDescriptionCommand).RaiseCanExecuteChanged();
            ((DelegateCommand)m_editScriptCommand).RaiseCanExecuteChanged();
            ((DelegateCommand)m_toggleTrustedCommand).RaiseCanExecuteChanged();
            ((DelegateCommand)m_importResourcesCommand).RaiseCanExecuteChanged();
            ((DelegateCommand)m_exportResourcesCommand).RaiseCanExecuteChanged();
            ((DelegateCommand)m_removeResourcesCommand).RaiseCanExecuteChanged();
            ((DelegateCommand)m_deleteScriptCommand).RaiseCanExecuteChanged();
            ((DelegateCommand)m_applyScriptCommand).RaiseCanExecuteChanged();
            ((DelegateCommand)m_importScriptCommand).RaiseCanExecuteChanged();
            ((DelegateCommand)m_exportScriptCommand).RaiseCanExecuteChanged();

            // Only the thirteen commands listed above are re-queried; add, rename, duplicate,
            // delete, import and export category are not. Each cast holds because the constructor
            // built every one of them as a DelegateCommand.
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Handles three drop shapes. Each issues one ContentBaseTarget.MoveScript call and calls
        /// Update only when that call returns true, so a refused move leaves the view model
        /// untouched.
        /// </summary>
        public void DropScript(Script sourceItem, Category targetCategory, Script targetItem, [MarshalAs(UnmanagedType.U1)] bool after)
        {
            // The drop landed on a script, so targetItem's index and the after flag are passed to
            // the move.
            if (null != targetItem) //added to a category
            {
                Category sourceCategory = sourceItem.ParentCategory;
                Category targetCategoryToUse = targetCategory;
                // When no target category is given, the target script's category is used, so a
                // move onto a script in the same category stays inside that category.
                if (null == targetCategoryToUse)
                    targetCategoryToUse = targetItem.ParentCategory;
                // Example: dragging script 4 of category 2 onto script 1 of category 5 with after
                // true, and no target category given, sends MoveScript(2, 4, 5, 1, true).
                if (ContentBaseTarget.MoveScript(sourceCategory.Index, sourceItem.Index, targetCategoryToUse.Index, targetItem.Index,  after))
                {
                    Update();
                }
            }
            else if (null == targetCategory) // moved within its own category.
            {
                // With neither a target item nor a target category, the source category is also
                // the target, and target index 0 with after false is passed.
                UInt64 sourceCategoryIndex = sourceItem.ParentCategory.Index;
                UInt64 sourceIndex = sourceItem.Index;
                // Example: script 6 in category 3 gives MoveScript(3, 6, 3, 0, false).
                if (ContentBaseTarget.MoveScript(sourceItem.ParentCategory.Index, sourceIndex, sourceCategoryIndex, 0, false))
                {
                    Update();
                }
            }
            else // Script dropped onto a category.
            {
                // Dropped on a category: that category is the target, with index 0 and after
                // false, whichever category the script came from. Example: script 2 of category 1
                // onto category 4 gives MoveScript(1, 2, 4, 0, false).
                UInt64 targetCategoryIndex = targetCategory.Index;
                UInt64 sourceIndex = sourceItem.Index;
                if (ContentBaseTarget.MoveScript(sourceItem.ParentCategory.Index, sourceIndex, targetCategoryIndex, 0, false))
                {
                    Update();
                }
            }
        }
        public void DropCategory(Category sourceCategory, Category targetCategory, [MarshalAs(UnmanagedType.U1)] bool after)
        {
            // Both categories are identified only by Index, and targetCategory is dereferenced
            // directly, so it must be non-null. Example: moving category 3 after category 1 sends
            // MoveCategory(3, 1, true).
            UInt64 targetIndex = targetCategory.Index;
            if (ContentBaseTarget.MoveCategory(sourceCategory.Index, targetIndex, after))
            {
                Update();
            }
        }
        /// <summary>
        /// Called when a property value changes.
        /// </summary>
        /// <param name="propertyName"></param>
        protected override void OnPropertyChanged(string propertyName)
        {
            // don't currently need it
        }
        /// <summary>
        /// Update runs before UpdateCommands, so the re-queried CanExecute methods see the state
        /// that Update left behind for the new document.
        /// </summary>
        protected override void OnCurrentDocumentChanged()
        {
            Update();
            UpdateCommands();
        }
        /// <summary>
        /// Does the same as the SearchText setter's Update call, without changing the text.
        /// </summary>
        protected void OnSearchTextChanged()
        {
            Update();
        }
        protected void OnSelectedScaleChanged()
        {
            // don't currently need it
        }
        protected void OnSelectedAlignChanged()
        {
            // don't currently need it
        }
        #endregion
        #region Implementation
        /// <summary>
        /// Any scripts-changed notification triggers Update, regardless of its arguments. The
        /// handler is attached in Connect and detached in Disconnect.
        /// </summary>
        protected void NotificationService_ScriptsChanged(object @object, EventArgs e)
        {
            Update();
        }
        /// <summary>
        /// A change to a collection of the library's properties can change the scripts shown.
        /// </summary>
        protected void InteropService_PropertyCollectionChanged(object sender, PropertyCollectionChangeNotificationEventArgs e)
        {
            Update();
        }
        [return: MarshalAs(UnmanagedType.U1)]
        private bool CanDeleteCategory(object parameter)
        {
            // The hard cast lets null through, which returns false below, but throws
            // InvalidCastException for a parameter of any other type.
            Category category = (Category)parameter;
            if (null == category)
                return false;
            // ContentBaseTarget returns 0 when the operation is allowed, and any other value
            // disables the command.
            bool retVal = 0 == ContentBaseTarget.CheckCategoryOperation(ContentBaseTarget.CategoryOperation.Delete, category.Index);
            GC.KeepAlive(this);
            return retVal;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        private bool CanRenameCategory(object parameter)
        {
            Category category = (Category)parameter;
            if (null == category)
                return false;
            bool retVal = 0 == ContentBaseTarget.CheckCategoryOperation(ContentBaseTarget.CategoryOperation.Rename, category.Index);
            GC.KeepAlive(this);
            return retVal;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        private bool CanDuplicateCategory(object parameter)
        {
            Category category = (Category)parameter;
            if (null == category)
                return false;
            // An empty category is refused before the native check, so no ContentBaseTarget call
            // is made for it.
            if (0 == category.Scripts.Count)
            {
                GC.KeepAlive(this);
                return false;
            }
            bool retVal = 0 == ContentBaseTarget.CheckCategoryOperation(ContentBaseTarget.CategoryOperation.Duplicate, category.Index);
            GC.KeepAlive(this);
            return retVal;
        }
        private void DuplicateCategory(object parameter)
        {
            Category category = (Category)parameter;
            if (null != category)
            {
                // The result of DuplicateCategory is not examined, so Update runs after every call
                // made with a non-null category.
                ContentBaseTarget.DuplicateCategory(category.Index);
                Update();
            }
        }
        private void ShowAsList(object parameter)
        {
            // Copies the current IsListMode into LibrarySettings. The command neither reads its
            // parameter nor changes IsListMode itself.
            m_serviceProvider.GetService<ISettingsService>().GetSettings<LibrarySettings>().ListMode = IsListMode;
            GC.KeepAlive(this);
        }
        private void MoveCategoryUp(object parameter)
        {
            Category category = (Category)parameter;
            if (null != category)
            {
                // Execute repeats the CanMoveCategoryUp check, so invoking the command when the
                // move is not allowed does nothing, and Update is not called either.
                UInt64 index = (UInt64)category.Index;
                if (ContentBaseTarget.CanMoveCategoryUp(index))
                {
                    ContentBaseTarget.MoveCategoryUp(index);
                    Update();
                }
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        private bool CanMoveCategoryUp(object parameter)
        {
            Category category = (Category)parameter;
            if (null == category)
                return false;
            // Unlike the Check methods, this call returns a bool directly rather than a code
            // compared against 0.
            bool retVal = ContentBaseTarget.CanMoveCategoryUp(category.Index);
            GC.KeepAlive(this);
            return retVal;
        }
        private void MoveCategoryDown(object parameter)
        {
            Category category = (Category)parameter;
            if (null != category)
            {
                // Mirrors MoveCategoryUp: re-check, move, then Update, all only for a non-null
                // category.
                UInt64 index = (UInt64)category.Index;
                if (ContentBaseTarget.CanMoveCategoryDown(index))
                {
                    ContentBaseTarget.MoveCategoryDown(index);
                    Update();
                }
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        private bool CanMoveCategoryDown(object parameter)
        {
            Category category = (Category)parameter;
            if (null == category)
                return false;
            bool retVal = ContentBaseTarget.CanMoveCategoryDown(category.Index);
            GC.KeepAlive(this);
            return retVal;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        private bool CanRenameScript(object parameter)
        {
            Script script = (Script)parameter;
            if (null == script)
                return false;
            // Script checks pass the script's index first and its parent category's index second.
            bool retVal = 0 == ContentBaseTarget.CheckItemOperation(ContentBaseTarget.ItemOperation.Rename, script.Index, script.ParentCategory.Index);
            GC.KeepAlive(this);
            return retVal;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        private bool CanEditScriptDescription(object parameter)
        {
            Script script = (Script)parameter;
            if (null == script)
                return false;
            // Description editing is gated by the same Rename item check as RenameScript, so the
            // two commands enable and disable together.
            bool retVal = 0 == ContentBaseTarget.CheckItemOperation(ContentBaseTarget.ItemOperation.Rename, script.Index, script.ParentCategory.Index);
            GC.KeepAlive(this);
            return retVal;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        private bool CanEditScript(object parameter)
        {
            // as yields null for a non-Script parameter, so a parameter of the wrong type disables
            // the command instead of throwing.
            Script script = parameter as Script;
            if(null != script && !script.IsPlaceholder)
            {
                // A context from ContextBase.CreateCX is tested for a trusted configuration before
                // the per-item Edit check. Without that configuration, editing is disabled for
                // every script.
                if(!ContextBaseTarget.HasTrustedConfiguration(ContextBase.CreateCX())) // need interop for this
                {
                    GC.KeepAlive(this);                        
                    return false;
                }
                bool retVal = 0 == ContentBaseTarget.CheckItemOperation(ContentBaseTarget.ItemOperation.Edit, script.Index, script.ParentCategory.Index);
                GC.KeepAlive(this);
                return retVal;
            }
            GC.KeepAlive(this);            
            return false;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        private bool CanToggleTrusted(object parameter)
        {
            // Uses the same gate as CanEditScript: the trusted configuration first, then the Edit
            // item check. The two commands therefore enable together.
            Script script = parameter as Script;
            if(null != script && !script.IsPlaceholder)
            {
                if(!ContextBaseTarget.HasTrustedConfiguration(ContextBase.CreateCX())) // need interop for this
                {
                    GC.KeepAlive(this);                        
                    return false;
                }
                bool retVal = 0 == ContentBaseTarget.CheckItemOperation(ContentBaseTarget.ItemOperation.Edit, script.Index, script.ParentCategory.Index);
                GC.KeepAlive(this);
                return retVal;
            }
            GC.KeepAlive(this);            
            return false;
        }
        private void NewScript(object parameter)
        {
            // The parameter and any selection are ignored. A new untitled document is opened in
            // the tabbed editor, and the library itself is not changed here.
            var sivc = m_serviceProvider.GetService<IUserInterfaceService>();
            ScriptDocument scriptDocument = ScriptDocument.CreateUntitled();
            sivc.EditScriptInTabbedEditor(scriptDocument);
            GC.KeepAlive(this);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        private bool CanDeleteScript(object parameter)
        {
            Script script = (Script)parameter;
            if (null == script)
                return false;
            // Deletion is decided per script by the Delete item check against its parent category.
            bool retVal = 0 == ContentBaseTarget.CheckItemOperation(ContentBaseTarget.ItemOperation.Delete, script.Index, script.ParentCategory.Index);
            GC.KeepAlive(this);
            return retVal;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        private bool CanImportCategory(object parameter)
        {
            // Importing a category needs only a trusted configuration; the parameter is ignored.
            bool retVal = ContextBaseTarget.HasTrustedConfiguration(ContextBase.CreateCX()); 
            GC.KeepAlive(this);
            return retVal;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        private bool CanImportScript(object parameter)
        {
            // The trusted-configuration test comes before the parameter check. The category must
            // then also pass the AddScripts category check.
            if(!ContextBaseTarget.HasTrustedConfiguration(ContextBase.CreateCX())) // need interop for this
            {
                GC.KeepAlive(this);                        
                return false;
            }
            Category category = parameter as Category;
            if (null == category)
                return false;
            bool retVal = 0 == ContentBaseTarget.CheckCategoryOperation(ContentBaseTarget.CategoryOperation.AddScripts, category.Index);
            GC.KeepAlive(this);
            return retVal;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        private bool CanExportScript(object parameter)
        {
            Script script = parameter as Script;
            // Exporting needs no native check: any script that is not a placeholder qualifies.
            bool retVal = null != script && !script.IsPlaceholder;
            GC.KeepAlive(this);
            return retVal;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        private bool CanImportResources(object parameter)
        {
            // Resource import is allowed exactly when trust toggling is.
            return CanToggleTrusted(parameter);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        private bool CanExportResources(object parameter)
        {
            Script script = parameter as Script;
            // Short-circuiting means HasResources is read only for a real, non-placeholder script.
            bool retVal = null != script && !script.IsPlaceholder && script.HasResources;
            GC.KeepAlive(this);
            return retVal;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        private bool CanRemoveResources(object parameter)
        {
            // Both conditions must hold: the script has resources, and it also passes the
            // trusted-configuration and Edit checks.
            return CanExportResources(parameter) && CanToggleTrusted(parameter);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        private bool PickFolder(ref string folder)
        {
            // folder is overwritten with whatever the dialog returns, even null or empty. The
            // return value is false in that case, so a caller can tell that no folder name came
            // back.
            string fileName = m_serviceProvider.GetService<InteropService>().ShowFolderDialog(null, null, null, null);
            folder = fileName;
            bool retVal = !string.IsNullOrEmpty(fileName);
            GC.KeepAlive(this);
            return retVal;
        }
        private void Search(object parameter)
        {
            Update();
        }
        /// <summary>
        /// Validation callback used in response to category rename and add functions.
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool ValidateCategoryName(ItemNameValidationArgs args)
        {
            // Names are compared with case-sensitive string equality. With an existing "Tools",
            // the name "Tools" is rejected but "tools" passes. With no categories at all, every
            // name is accepted.
            foreach (var category in this.m_categories)
            {
                if (category.Name == args.NewName)
                {
                    GC.KeepAlive(this);
                    return false;
                }
            }
            return true;
        }
        #endregion
        internal void InteropService_NewDocumentNotification(object sender, NewDocumentNotificationEventArgs e)
        {
                Update(); // there is no event for this.  So just update on any new document
        }
#pragma warning restore 1591
        /// <summary>
        /// Every command field is assigned in the constructor, so the property getters never return
        /// null after successful construction.
        /// </summary>
        private ICommand m_addCategoryCommand = null;
        private ICommand m_renameCategoryCommand;
        private ICommand                                m_duplicateCategoryCommand;
        private ICommand                                m_deleteCategoryCommand;
        private ICommand                                m_showAsListCommand;
        private ICommand                              m_moveCategoryUpCommand;
        private ICommand                              m_moveCategoryDownCommand;
        private ICommand                                m_renameScriptCommand;
        private ICommand                                m_deleteScriptCommand;
        private ICommand                                m_editScriptCommand;
        private ICommand                          m_newScriptCommand;
        private ICommand                                m_editScriptDescriptionCommand;
        private ICommand                                m_toggleTrustedCommand;
        private ICommand                                m_applyScriptCommand;
        private ICommand                                m_importCategoryCommand;
        private ICommand                                m_exportCategoryCommand;
        private ICommand                                m_importScriptCommand;
        private ICommand                                m_exportScriptCommand;
        private ICommand                                m_importResourcesCommand;
        private ICommand                                m_exportResourcesCommand;
        private ICommand                                m_removeResourcesCommand;
        private ICommand                                m_searchCommand;
        /// <summary>
        /// Supplies the settings, notification, interop and user-interface services used by the
        /// constructor, Connect, Disconnect, ShowAsList, NewScript and PickFolder.
        /// Category.Expanded reads settings through Application.Current instead.
        /// </summary>
        private Velmelia.Interop.Persona.Services.IServiceProvider                                m_serviceProvider;
        private ColourProfiles                                m_colourProfile;
        /// <summary>
        /// Null until it is first set.
        /// </summary>
        private string                                  m_searchText;
        /// <summary>
        /// Starts as true in the constructor and is then replaced by the stored
        /// LibrarySettings.ListMode.
        /// </summary>
        private bool                                    m_isListMode;
        private ObservableCollection<Script>            m_scripts;
        /// <summary>
        /// Categories are kept in a List; ValidateCategoryName walks it in order and stops at the
        /// first name that matches.
        /// </summary>
        private List<Category>                          m_categories;
    }
}
