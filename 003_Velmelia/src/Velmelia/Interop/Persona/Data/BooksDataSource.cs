/*
 * Backs a book panel by exposing the open books, the current book's chapters and selection, and a
 * large set of DelegateCommands whose enablement depends on that state. The constructor builds
 * every command first. It then copies six output flags from ApplicationSettings into its fields
 * and into the native book collection reached through Module1, and finally fills the chapter
 * lists. While IsVisible is true it listens to InteropService notifications and answers them by
 * refreshing the book list, the chapter lists or command enablement; hiding the panel detaches
 * those handlers. Changes to CurrentBook or SelectedChapters pass through PopulateChapters and
 * UpdateCommands, so the CanExecute predicates are re-evaluated against the new book and
 * selection. Each toggle command flips a stored setting, mirrors it into an Is... property and
 * pushes it to the native collection.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Export;
using Velmelia.Interop.Persona.Models;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;

namespace Velmelia.Interop.Persona.Data
{
    public partial class BooksDataSource : DataSource
    {
        /// <summary>
        /// Holds the list instance the current book returned for its Chapters, or a fresh empty
        /// list when no book is current. It is null only until PopulateChapters first runs in the
        /// constructor.
        /// </summary>
        private List<BookChapterEntry> m_chapters;
        /// <summary>
        /// Shared with the current book in the same way, and written back to the book by
        /// OnSelectedChaptersChanged. Several predicates read its Count without a null check, so it
        /// must be assigned before any command is evaluated.
        /// </summary>
        private List<BookChapterEntry> m_selectedChapters;
        /// <summary>
        /// Created in the constructor; UpdateChapters and UpdateBookNames iterate it and HasBooks
        /// reads its Count.
        /// </summary>
        private ObservableCollection<BookEntry> m_books;
        /// <summary>
        /// The book whose chapters are shown. Null means no book, and most predicates below return
        /// false in that case.
        /// </summary>
        private BookEntry m_currentBook;
        /// <summary>
        /// Decides whether the InteropService handlers are attached; OnIsVisibleChanged acts on
        /// each change.
        /// </summary>
        private bool m_isVisible;
        private DelegateCommand m_addChapterCommand;
        private DelegateCommand m_replaceChapterCommand;
        private DelegateCommand m_removeChapterCommand;
        private DelegateCommand m_newBookCommand;
        private DelegateCommand m_openBookCommand;
        private DelegateCommand m_saveBookCommand;
        private DelegateCommand m_saveBookAsCommand;
        private DelegateCommand m_closeBookCommand;
        private DelegateCommand m_setKeyChapterCommand;
        private DelegateCommand m_synchronizeCommand;
        private DelegateCommand m_synchronizeSettingsCommand;
        private DelegateCommand m_initialiseMasterMigrationCommand;
        private DelegateCommand m_openChaptersCommand;
        private DelegateCommand m_saveOpenChaptersCommand;
        private DelegateCommand m_closeOpenChaptersCommand;
        private DelegateCommand m_pageNumberOptionsCommand;
        private DelegateCommand m_updatePageNumbersCommand;
        private DelegateCommand m_updateListNumbersCommand;
        private DelegateCommand m_updateNoteNumbersCommand;
        private DelegateCommand m_updateAllNumbersCommand;
        private DelegateCommand m_updateNumbersBeforeOutputCommand;
        private DelegateCommand m_updateTocsBeforeOutputCommand;
        private DelegateCommand m_updateIndexBeforeOutputCommand;
        private DelegateCommand m_updatePageNumbersAutomaticallyCommand;
        private DelegateCommand m_insertEndnotesCommand;
        private DelegateCommand m_updateEndnotesCommand;
        private DelegateCommand m_updateEndnotesBeforeOutputCommand;
        private DelegateCommand m_updateCrossReferencesCommand;
        private DelegateCommand m_updateCrossReferencesBeforeOutputCommand;
        private DelegateCommand m_preflightChaptersCommand;
        private DelegateCommand m_packageChaptersCommand;
        private DelegateCommand m_exportCommand;
        private DelegateCommand m_printCommand;
        private DelegateCommand m_mergeStraysCommand;
        private DelegateCommand m_padStraysCommand;
        /// <summary>
        /// Together with the five flags that follow, mirrors an ApplicationSettings value and a
        /// native collection switch. The constructor and the matching toggle handler keep all three
        /// in step.
        /// </summary>
        private bool m_isUpdateNumbersBeforeOutput;
        private bool m_isUpdateTocsBeforeOutput;
        private bool m_isUpdateIndexBeforeOutput;
        private bool m_isUpdateEndnotesBeforeOutput;
        private bool m_isUpdateCrossReferencesBeforeOutput;
        private bool m_isUpdatePageNumbersAutomatically;
        private bool m_isPadStrays;
        private bool m_isMergeStrays;
        private DelegateCommand m_showInExplorerCommand;

        /// <summary>
        /// If any statement in the try block throws, the finally block calls base.Dispose(true)
        /// before the exception leaves the constructor, so the base does not keep its resources for
        /// an object that was never fully built.
        /// </summary>
        public unsafe BooksDataSource( IServiceProvider serviceProvider )
    : base( serviceProvider )
    {
      // Set only as the last step of the try block, so a false value in finally means construction
      // failed part-way.
      bool succeeded = false;
                
      try
      {
        // Each command pairs an execute handler with a CanExecute predicate. Those predicates read
        // m_currentBook and m_selectedChapters, and bound controls only learn of new results when
        // UpdateCommands raises CanExecuteChanged.
        m_addChapterCommand = new DelegateCommand( OnAddChapter, CanAddChapter );
        m_replaceChapterCommand = new DelegateCommand( OnReplaceChapter, CanReplaceChapter );
        m_removeChapterCommand = new DelegateCommand( OnRemoveChapter, CanRemoveChapter );

        m_newBookCommand = new DelegateCommand( OnNewBook, CanNewBook );
        m_openBookCommand = new DelegateCommand( OnOpenBook, CanOpenBook);
        m_saveBookCommand = new DelegateCommand( OnSaveBook, CanSaveBook );
        m_saveBookAsCommand = new DelegateCommand( OnSaveBookAs, CanSaveBookAs );
        m_closeBookCommand = new DelegateCommand( OnCloseBook, CanCloseBook );

        m_setKeyChapterCommand = new DelegateCommand( OnSetKeyChapter, CanSetKeyChapter );

        m_synchronizeCommand = new DelegateCommand( OnSynchronizeChapters, CanSynchronizeChapters );
        m_synchronizeSettingsCommand = new DelegateCommand( OnSynchronizeSettings, CanSynchronizeSettings );
        // Shares CanSynchronizeChapters with the synchronize command, so both are enabled under
        // the same selection rules.
        m_initialiseMasterMigrationCommand = new DelegateCommand( OnInitialiseMasterMigration, CanSynchronizeChapters );
        m_openChaptersCommand = new DelegateCommand( OnOpenChapters, CanOpenChapters );
        m_saveOpenChaptersCommand = new DelegateCommand( OnSaveOpenChapters, CanSaveOpenChapters );
        m_closeOpenChaptersCommand = new DelegateCommand( OnCloseOpenChapters, CanCloseOpenChapters );

        // Page number options need a current book and exactly one selected chapter. The four
        // update commands need a non-empty selection of valid chapters.
        m_pageNumberOptionsCommand = new DelegateCommand( OnPageNumberOptions, HasSingleSelectedValidChapter );
        m_updatePageNumbersCommand = new DelegateCommand( OnUpdatePageNumbers, HasSelectedValidChapters );
        m_updateListNumbersCommand = new DelegateCommand( OnUpdateListNumbers, HasSelectedValidChapters );
        m_updateNoteNumbersCommand = new DelegateCommand( OnUpdateNoteNumbers, HasSelectedValidChapters );
        m_updateAllNumbersCommand = new DelegateCommand( OnUpdateAllNumbers, HasSelectedValidChapters );

        // The before-output toggles are built without a predicate, and UpdateCommands does not
        // refresh them.
        m_updateNumbersBeforeOutputCommand = new DelegateCommand( OnUpdateNumbersBeforeOutput );
        m_updateTocsBeforeOutputCommand = new DelegateCommand( OnUpdateTocsBeforeOutput );
        m_updateIndexBeforeOutputCommand = new DelegateCommand( OnUpdateIndexBeforeOutput );
        m_updatePageNumbersAutomaticallyCommand = new DelegateCommand( OnUpdatePageNumbersAutomatically );

        m_insertEndnotesCommand = new DelegateCommand( OnInsertEndnotes, CanInsertEndnotes );
        m_updateEndnotesCommand = new DelegateCommand( OnUpdateEndnotes, CanUpdateEndnotes );
        m_updateEndnotesBeforeOutputCommand = new DelegateCommand( OnUpdateEndnotesBeforeOutput );

        m_updateCrossReferencesCommand = new DelegateCommand( OnUpdateCrossReferences, CanUpdateCrossReferences);
        m_updateCrossReferencesBeforeOutputCommand = new DelegateCommand( OnUpdateCrossReferencesBeforeOutput );

        // Stray handling is enabled by the native collection's open-book count, not by
        // m_currentBook.
        m_mergeStraysCommand = new DelegateCommand(OnMergeStrays, HasBookOpen);
        m_padStraysCommand = new DelegateCommand(OnPadStrays, HasBookOpen);

        // Preflight, export and print look at every chapter of the current book. Packaging looks
        // only at the selected chapters.
        m_preflightChaptersCommand = new DelegateCommand( OnPreflightChapters, HasValidChapters );
        m_packageChaptersCommand = new DelegateCommand( OnPackageChapters, HasSelectedValidChapters );
        m_exportCommand = new DelegateCommand( OnExport, HasValidChapters );
        m_printCommand = new DelegateCommand( OnPrint, HasValidChapters );

        // Seeds the six output flags from the saved settings, so the properties and the toggles
        // start in the stored state.
        ApplicationSettings settings = GetService<ISettingsService>().GetSettings<ApplicationSettings>();
        m_isUpdateNumbersBeforeOutput = settings.BookUpdateNumbersBeforeOutput;
        m_isUpdateEndnotesBeforeOutput = settings.BookUpdateEndnotesBeforeOutput;
        m_isUpdateTocsBeforeOutput = settings.BookUpdateTocsBeforeOutput;
        m_isUpdateIndexBeforeOutput = settings.BookUpdateIndexBeforeOutput;
        m_isUpdatePageNumbersAutomatically = settings.BookUpdatePageNumbersAutomatically;
        m_isUpdateCrossReferencesBeforeOutput = settings.BookUpdateCrossReferencesBeforeOutput;

        // The same values are pushed into the native book collection so that it agrees with this
        // class from the start. The collection pointer is fetched again before each setter call.
        Book.BookCollection* bookCollection = Module1.bookCollectionGet();
        bool isUpdatePageNumbersAutomatically = m_isUpdatePageNumbersAutomatically;
                
        Module1.bookCollectionSetUpdatePageNumbersAutomatically( bookCollection, isUpdatePageNumbersAutomatically );

        bookCollection = Module1.bookCollectionGet();
        bool isUpdateNumbersBeforeOutput = m_isUpdateNumbersBeforeOutput;
                
        Module1.bookCollectionSetUpdateNumbersBeforeOutput( bookCollection, isUpdateNumbersBeforeOutput );

        bookCollection = Module1.bookCollectionGet();
        bool isUpdateTocsBeforeOutput = m_isUpdateTocsBeforeOutput;
                
        Module1.bookCollectionSetUpdateTocsBeforeOutput( bookCollection, isUpdateTocsBeforeOutput );

        bookCollection = Module1.bookCollectionGet();
        bool isUpdateIndexBeforeOutput = m_isUpdateIndexBeforeOutput;
                
        Module1.bookCollectionSetUpdateIndexBeforeOutput( bookCollection, isUpdateIndexBeforeOutput );

        bookCollection = Module1.bookCollectionGet();
        bool isUpdateEndnotesBeforeOutput = m_isUpdateEndnotesBeforeOutput;
                
        Module1.bookCollectionSetUpdateEndnotesBeforeOutput( bookCollection, isUpdateEndnotesBeforeOutput );

        bookCollection = Module1.bookCollectionGet();
        bool isUpdateCrossReferencesBeforeOutput = m_isUpdateCrossReferencesBeforeOutput;
                
        Module1.bookCollectionSetUpdateCrossReferencesBeforeOutput( bookCollection, isUpdateCrossReferencesBeforeOutput );

        // Created ahead of PopulateChapters because UpdateCommands raises CanExecuteChanged on
        // this command first and would otherwise dereference a null field.
        m_showInExplorerCommand = new DelegateCommand( OnShowInExplorer, CanShowInExplorer );

        // m_currentBook is still null here, so PopulateChapters assigns two new empty lists. The
        // SelectedChapters setter then runs OnSelectedChaptersChanged and UpdateCommands, which
        // touch every command field, so all commands must already exist at this point.
        m_books = new ObservableCollection<BookEntry>();
        PopulateChapters();

        succeeded = true;
      }

      finally
      {

        // Reached with succeeded still false only when an earlier statement threw. The exception
        // keeps propagating after base.Dispose(true) returns.
        if (!( succeeded ))
        {
          base.Dispose( true );
        }
      }
    }

        /// <summary>
        /// Called only from Dispose(true), inside a try block whose finally still runs
        /// base.Dispose(true) if this throws.
        /// </summary>
        private void ReleaseManagedResources()
        {
        }

        #region Properties

        /// <summary>
        /// OnIsVisibleChanged runs before PropertyChanged, so handlers are attached and UpdateBooks
        /// has run by the time listeners hear of the change. Assigning the current value does
        /// nothing, which keeps handlers from being attached twice.
        /// </summary>
        public virtual bool IsVisible
        {
            // U1 marshals the bool as a single byte; the same attribute appears on every bool
            // getter, setter and predicate below.
            [return: MarshalAs( UnmanagedType.U1 )]
            get
            {
                return m_isVisible;
            }

            [param: MarshalAs( UnmanagedType.U1 )]
            set
            {
                if( !(m_isVisible == value ))
                {
                    m_isVisible = value;

                    OnIsVisibleChanged();

                    OnPropertyChanged( "IsVisible" );
                }
            }
        }

        /// <summary>
        /// List does not overload ==, so this is a reference test: assigning the instance already
        /// held raises nothing, even if its contents changed.
        /// </summary>
        public virtual List<BookChapterEntry> Chapters
        {
            get
            {
                return m_chapters;
            }

            set
            {
                if( !(m_chapters == value ))
                {
                    m_chapters = value;

                    OnPropertyChanged( "Chapters" );
                }
            }
        }

        /// <summary>
        /// OnSelectedChaptersChanged runs before PropertyChanged; it pushes the new list to the
        /// current book and refreshes commands. Reassigning the same instance raises neither.
        /// </summary>
        public virtual List<BookChapterEntry> SelectedChapters
        {
            get
            {
                return m_selectedChapters;
            }

            set
            {
                if( !(m_selectedChapters == value ))
                {
                    m_selectedChapters = value;

                    OnSelectedChaptersChanged();

                    OnPropertyChanged( "SelectedChapters" );
                }
            }
        }

        /// <summary>
        /// Replacing the collection raises PropertyChanged here. Adding or removing books relies on
        /// ObservableCollection's own notifications.
        /// </summary>
        public virtual ObservableCollection<BookEntry > Books
        {
            get
            {
                return m_books;
            }

            set
            {
                if( !(m_books == value ))
                {
                    m_books = value;

                    OnPropertyChanged( "Books" );
                }
            }
        }

        /// <summary>
        /// OnCurrentBookChanged reloads the chapter lists and command states before PropertyChanged
        /// is raised, so listeners see consistent chapters for the new book.
        /// </summary>
        public virtual BookEntry CurrentBook
        {
            get
            {
                return m_currentBook;
            }

            set
            {
                if( !(m_currentBook == value ))
                {
                    m_currentBook = value;

                    OnCurrentBookChanged();

                    OnPropertyChanged( "CurrentBook" );
                }
            }
        }

        /// <summary>
        /// Counts the managed m_books list, unlike HasBookOpen, which asks the native collection.
        /// </summary>
        public bool HasBooks
        {
            [return: MarshalAs( UnmanagedType.U1 )]
            get
            {
                return (m_books.Count > 0);
            }
        }

        /// <summary>
        /// Reads the current book's own chapter list rather than the Chapters property, and is
        /// false when no book is current. OnSelectedChaptersChanged raises its PropertyChanged.
        /// </summary>
        public bool HasChapters
        {
            [return: MarshalAs( UnmanagedType.U1 )]
            get
            {
                return m_currentBook != null && m_currentBook.Chapters.Count > 0;
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// Returns the instance built in the constructor; each command property below works the
        /// same way.
        /// </summary>
        public virtual DelegateCommand AddChapterCommand
        {
            get
            {
                return m_addChapterCommand;
            }
        }

        public virtual DelegateCommand ReplaceChapterCommand
        {
            get
            {
                return m_replaceChapterCommand;
            }
        }

        public virtual DelegateCommand RemoveChapterCommand
        {
            get
            {
                return m_removeChapterCommand;
            }
        }

        public virtual DelegateCommand NewBookCommand
        {
            get
            {
                return m_newBookCommand;
            }
        }

        public virtual DelegateCommand OpenBookCommand
        {
            get
            {
                return m_openBookCommand;
            }
        }

        public virtual DelegateCommand SaveBookCommand
        {
            get
            {
                return m_saveBookCommand;
            }
        }

        public virtual DelegateCommand SaveBookAsCommand
        {
            get
            {
                return m_saveBookAsCommand;
            }
        }

        public virtual DelegateCommand CloseBookCommand
        {
            get
            {
                return m_closeBookCommand;
            }
        }

        public virtual DelegateCommand SetKeyChapterCommand
        {
            get
            {
                return m_setKeyChapterCommand;
            }
        }

        public virtual DelegateCommand SynchronizeCommand
        {
            get
            {
                return m_synchronizeCommand;
            }
        }

        public virtual DelegateCommand SynchronizeSettingsCommand
        {
            get
            {
                return m_synchronizeSettingsCommand;
            }
        }

        public virtual DelegateCommand InitialiseMasterMigrationCommand
        {
            get
            {
                return m_initialiseMasterMigrationCommand;
            }
        }

        public virtual DelegateCommand OpenChaptersCommand
        {
            get
            {
                return m_openChaptersCommand;
            }
        }

        public virtual DelegateCommand SaveOpenChaptersCommand
        {
            get
            {
                return m_saveOpenChaptersCommand;
            }
        }

        public virtual DelegateCommand CloseOpenChaptersCommand
        {
            get
            {
                return m_closeOpenChaptersCommand;
            }
        }

        public virtual DelegateCommand PageNumberOptionsCommand
        {
            get
            {
                return m_pageNumberOptionsCommand;
            }
        }

        public virtual DelegateCommand UpdatePageNumbersCommand
        {
            get
            {
                return m_updatePageNumbersCommand;
            }
        }

        public virtual DelegateCommand UpdateListNumbersCommand
        {
            get
            {
                return m_updateListNumbersCommand;
            }
        }

        public virtual DelegateCommand UpdateNoteNumbersCommand
        {
            get
            {
                return m_updateNoteNumbersCommand;
            }
        }

        public virtual DelegateCommand UpdateAllNumbersCommand
        {
            get
            {
                return m_updateAllNumbersCommand;
            }
        }

        public virtual DelegateCommand UpdateNumbersBeforeOutputCommand
        {
            get
            {
                return m_updateNumbersBeforeOutputCommand;
            }
        }

        /// <summary>
        /// The setter only stores and announces the value. The settings object and the native
        /// collection are updated by OnUpdateNumbersBeforeOutput, which then assigns this property.
        /// </summary>
        public virtual bool IsUpdateNumbersBeforeOutput
        {
            [return: MarshalAs( UnmanagedType.U1 )]
            get
            {
                return m_isUpdateNumbersBeforeOutput;
            }

            [param: MarshalAs( UnmanagedType.U1 )]
            set
            {
                if( !(m_isUpdateNumbersBeforeOutput == value ))
                {
                    m_isUpdateNumbersBeforeOutput = value;

                    OnPropertyChanged( "IsUpdateNumbersBeforeOutput" );
                }
            }
        }

        public virtual DelegateCommand UpdateTocsBeforeOutputCommand
        {
            get
            {
                return m_updateTocsBeforeOutputCommand;
            }
        }

        /// <summary>
        /// Same pattern as IsUpdateNumbersBeforeOutput: assigning it directly changes neither the
        /// settings nor the native collection.
        /// </summary>
        public virtual bool IsUpdateTocsBeforeOutput
        {
            [return: MarshalAs( UnmanagedType.U1 )]
            get
            {
                return m_isUpdateTocsBeforeOutput;
            }

            [param: MarshalAs( UnmanagedType.U1 )]
            set
            {
                if( !(m_isUpdateTocsBeforeOutput == value ))
                {
                    m_isUpdateTocsBeforeOutput = value;

                    OnPropertyChanged( "IsUpdateTocsBeforeOutput" );
                }
            }
        }

        public virtual DelegateCommand UpdateIndexBeforeOutputCommand
        {
            get
            {
                return m_updateIndexBeforeOutputCommand;
            }
        }

        /// <summary>
        /// Same pattern: OnUpdateIndexBeforeOutput updates settings and native state and then
        /// assigns this property.
        /// </summary>
        public virtual bool IsUpdateIndexBeforeOutput
        {
            [return: MarshalAs( UnmanagedType.U1 )]
            get
            {
                return m_isUpdateIndexBeforeOutput;
            }

            [param: MarshalAs( UnmanagedType.U1 )]
            set
            {
                if( !(m_isUpdateIndexBeforeOutput == value ))
                {
                    m_isUpdateIndexBeforeOutput = value;

                    OnPropertyChanged( "IsUpdateIndexBeforeOutput" );
                }
            }
        }

        public virtual DelegateCommand UpdatePageNumbersAutomaticallyCommand
        {
            get
            {
                return m_updatePageNumbersAutomaticallyCommand;
            }
        }

        /// <summary>
        /// Same pattern: OnUpdatePageNumbersAutomatically assigns it after flipping the setting and
        /// before calling the native collection.
        /// </summary>
        public virtual bool IsUpdatePageNumbersAutomatically
        {
            [return: MarshalAs( UnmanagedType.U1 )]
            get
            {
                return m_isUpdatePageNumbersAutomatically;
            }

            [param: MarshalAs( UnmanagedType.U1 )]
            set
            {
                if( !(m_isUpdatePageNumbersAutomatically == value ))
                {
                    m_isUpdatePageNumbersAutomatically = value;

                    OnPropertyChanged( "IsUpdatePageNumbersAutomatically" );
                }
            }
        }

        public virtual DelegateCommand InsertEndnotesCommand
        {
            get
            {
                return m_insertEndnotesCommand;
            }
        }

        public virtual DelegateCommand UpdateEndnotesCommand
        {
            get
            {
                return m_updateEndnotesCommand;
            }
        }

        public virtual DelegateCommand UpdateEndnotesBeforeOutputCommand
        {
            get
            {
                return m_updateEndnotesBeforeOutputCommand;
            }
        }

        /// <summary>
        /// Same pattern: OnUpdateEndnotesBeforeOutput keeps it in step with settings and the native
        /// collection.
        /// </summary>
        public virtual bool IsUpdateEndnotesBeforeOutput
        {
            [return: MarshalAs( UnmanagedType.U1 )]
            get
            {
                return m_isUpdateEndnotesBeforeOutput;
            }

            [param: MarshalAs( UnmanagedType.U1 )]
            set
            {
                if( !(m_isUpdateEndnotesBeforeOutput == value ))
                {
                    m_isUpdateEndnotesBeforeOutput = value;

                    OnPropertyChanged( "IsUpdateEndnotesBeforeOutput" );
                }
            }
        }

        /// <summary>
        /// Same pattern: OnUpdateCrossReferencesBeforeOutput keeps it in step with settings and the
        /// native collection.
        /// </summary>
        public virtual bool IsUpdateCrossReferencesBeforeOutput
        {
            [return: MarshalAs( UnmanagedType.U1 )]
            get
            {
                return m_isUpdateCrossReferencesBeforeOutput;
            }

            [param: MarshalAs( UnmanagedType.U1 )]
            set
            {
                if( !(m_isUpdateCrossReferencesBeforeOutput == value ))
                {
                    m_isUpdateCrossReferencesBeforeOutput = value;

                    OnPropertyChanged( "IsUpdateCrossReferencesBeforeOutput" );
                }
            }
        }

        public virtual DelegateCommand UpdateCrossReferencesCommand
        {
            get
            {
                return m_updateCrossReferencesCommand;
            }
        }

        public virtual DelegateCommand UpdateCrossReferencesBeforeOutputCommand
        {
            get
            {
                return m_updateCrossReferencesBeforeOutputCommand;
            }
        }

        public virtual DelegateCommand MergeStraysCommand
        {
            get
            {
                return m_mergeStraysCommand;
            }
        }

        public virtual DelegateCommand PadStraysCommand
        {
            get
            {
                return m_padStraysCommand;
            }
        }

        public virtual bool IsPadStrays
        {
            [return: MarshalAs( UnmanagedType.U1 )]
            get
            {
                return m_isPadStrays;
            }

            [param: MarshalAs( UnmanagedType.U1 )]
            set
            {
                if( !(m_isPadStrays == value ))
                {
                    m_isPadStrays = value;

                    OnPropertyChanged( "IsPadStrays" );
                }
            }
        }

        public virtual bool IsMergeStrays
        {
            [return: MarshalAs( UnmanagedType.U1 )]
            get
            {
                return m_isMergeStrays;
            }

            [param: MarshalAs( UnmanagedType.U1 )]
            set
            {
                if( !(m_isMergeStrays == value ))
                {
                    m_isMergeStrays = value;

                    OnPropertyChanged( "IsMergeStrays" );
                }
            }
        }

        public virtual DelegateCommand PreflightChaptersCommand
        {
            get
            {
                return m_preflightChaptersCommand;
            }
        }

        public virtual DelegateCommand PackageChaptersCommand
        {
            get
            {
                return m_packageChaptersCommand;
            }
        }

        /// <summary>
        /// The current book is exported, or printed, as the user accepts in the program's dialogs:
        /// the export through the exporter's book export command, the print through the engine's
        /// book print.
        /// </summary>
        private void OnExport(object parameter)
        {
            // A null model returns without exporting. Otherwise the using block disposes the
            // exporter even when ExportBook throws.
            ExportModel model = GetService<IUserInterfaceService>().ShowExportDialog(CurrentBook);
            if (model == null)
                return;
            using (Exporter exporter = new Exporter(CurrentBook))
            {
                exporter.ExportBook(model);
            }
        }

        private void OnPrint(object parameter)
        {
            // PrintBook receives the accepted dialog model; a null model skips printing.
            PrintDocumentDialogModel model = GetService<IUserInterfaceService>().ShowPrintDialog(CurrentBook);
            if (model == null)
                return;
            PrintBook(model);
        }

        public virtual DelegateCommand ExportCommand
        {
            get
            {
                return m_exportCommand;
            }
        }

        public virtual DelegateCommand PrintCommand
        {
            get
            {
                return m_printCommand;
            }
        }

        public virtual DelegateCommand ShowInExplorerCommand
        {
            get
            {
                return m_showInExplorerCommand;
            }
        }

        #endregion

        #region Chapters

        /// <summary>
        /// With a current book, both properties take the book's own list instances, so changes made
        /// through them reach the book. Without a book they get new empty lists. In either case the
        /// setters notify only when the instance differs from the one already held.
        /// </summary>
        private void PopulateChapters()
        {
            if( m_currentBook != null )
            {
                Chapters = m_currentBook.Chapters;
                SelectedChapters = m_currentBook.SelectedChapters;
            }
            else
            {
                Chapters = new List<BookChapterEntry>();
                SelectedChapters = new List<BookChapterEntry>();
            }
        }

        /// <summary>
        /// Every book refreshes its chapters, not just the current one. PopulateChapters then
        /// re-reads the current book, and change notifications follow only if the book now returns
        /// a different list instance.
        /// </summary>
        protected void UpdateChapters()
        {
            foreach( BookEntry book in m_books )
            {
                book.UpdateChapters();
            }

            PopulateChapters();
        }

        #endregion

        #region Notifications

        /// <summary>
        /// The selection is copied to the current book first, then the commands are re-evaluated,
        /// because CanOpenChapters reads the book's own selection list.
        /// </summary>
        private void OnSelectedChaptersChanged()
        {
            if( m_currentBook != null )
            {
                m_currentBook.SelectedChapters = SelectedChapters;
            }

            UpdateCommands();

            OnPropertyChanged( "HasChapters" );
        }

        /// <summary>
        /// Handlers are attached only while visible, so the book list can fall behind while hidden;
        /// UpdateBooks on becoming visible brings it up to date. Each -= uses the same method group
        /// as the matching +=, and such delegates compare equal, so removal detaches exactly what
        /// was attached.
        /// </summary>
        private void OnIsVisibleChanged()
        {
            InteropService interopService = GetService<InteropService>();
            if( m_isVisible )
            {
                interopService.ChapterChangedNotification += OnChapterChangedNotification;
                interopService.BookChangedNotification += OnBookChangedNotification;
                interopService.BookClosedNotification += OnBookClosedNotification;
                interopService.BookSavedNotification += OnBookSavedNotification;
                interopService.CurrentBookChangedNotification += OnCurrentBookChangedNotification;
                interopService.NewBookNotification += OnNewBookNotification;
                interopService.NewSelectionNotification += OnNewSelectionNotification;
                interopService.DocumentSaveNotification += OnDocumentSaveNotification;
                UpdateBooks();   
            }
            else
            {
                interopService.ChapterChangedNotification -= OnChapterChangedNotification;
                interopService.BookChangedNotification -= OnBookChangedNotification;
                interopService.BookClosedNotification -= OnBookClosedNotification;
                interopService.BookSavedNotification -= OnBookSavedNotification;
                interopService.CurrentBookChangedNotification -= OnCurrentBookChangedNotification;
                interopService.NewBookNotification -= OnNewBookNotification;
                interopService.NewSelectionNotification -= OnNewSelectionNotification;
                interopService.DocumentSaveNotification -= OnDocumentSaveNotification;
            }
        }

        /// <summary>
        /// Only command enablement is recomputed; books and chapter lists are left as they are.
        /// </summary>
        private void OnDocumentSaveNotification( object @object, DocumentSaveNotificationEventArgs args )
        {
            UpdateCommands();
        }

        /// <summary>
        /// Reloads every book's chapters and the shown lists before recomputing enablement, so
        /// predicates such as HasValidChapters see the new chapter states.
        /// </summary>
        private void OnChapterChangedNotification( object @object, ChapterChangedNotificationEventArgs args )
        {
            UpdateChapters();
            UpdateCommands();
        }

        /// <summary>
        /// Book-level changes rebuild the book list through UpdateBooks rather than refreshing
        /// chapters alone.
        /// </summary>
        private void OnBookChangedNotification( object @object, BookChangedNotificationEventArgs args )
        {
            UpdateBooks();
        }

        private void OnBookClosedNotification( object @object, BookClosedNotificationEventArgs args )
        {
            UpdateBooks();
        }

        /// <summary>
        /// A save renumbers the book names and refreshes commands without rebuilding the book list.
        /// </summary>
        private void OnBookSavedNotification( object @object, BookSavedNotificationEventArgs args )
        {
            UpdateBookNames();
            UpdateCommands();
        }

        private void OnCurrentBookChangedNotification( object @object, CurrentBookChangedNotificationEventArgs args )
        {
            UpdateBooks();
        }

        private void OnNewBookNotification( object @object, NewBookNotificationEventArgs args )
        {
            UpdateBooks();
        }

        /// <summary>
        /// A new selection only affects command enablement.
        /// </summary>
        private void OnNewSelectionNotification( object @object, NewSelectionNotificationEventArgs args )
        {
            UpdateCommands();
        }

        /// <summary>
        /// The chapter lists follow the current book: its chapters and its selected chapters, or
        /// none without a book.
        /// </summary>
        private void OnCurrentBookChanged()
        {
            // UpdateCommands is called explicitly because PopulateChapters reaches it only through
            // the SelectedChapters setter. That setter stays silent when the list instance is
            // unchanged, yet predicates such as CanSaveBook depend on m_currentBook itself.
            PopulateChapters();
            UpdateCommands();
        }
        #endregion

        #region Books

        /// <summary>
        /// Numbering starts at 1 and follows collection order: with three books, UpdateName
        /// receives 1, 2 and 3, because index++ passes the value before incrementing it.
        /// </summary>
        private void UpdateBookNames()
        {
            int index = 1;
            
            foreach (var book in m_books)
                book.UpdateName( index++ );
        }

        #endregion

        #region Books Commands

        /// <summary>
        /// Raises CanExecuteChanged on every command built with a predicate, except new book and
        /// open book, whose predicates always return true. The before-output toggles have no
        /// predicate and are not listed. A new command with a state-dependent predicate has to be
        /// added here, or its enablement will not follow book and selection changes.
        /// </summary>
        private void UpdateCommands()
        {
            m_showInExplorerCommand.RaiseCanExecuteChanged();

            m_saveBookAsCommand.RaiseCanExecuteChanged();
            m_saveBookCommand.RaiseCanExecuteChanged();
            m_closeBookCommand.RaiseCanExecuteChanged();

            m_addChapterCommand.RaiseCanExecuteChanged();
            m_replaceChapterCommand.RaiseCanExecuteChanged();
            m_removeChapterCommand.RaiseCanExecuteChanged();

            m_updateListNumbersCommand.RaiseCanExecuteChanged();
            m_updateNoteNumbersCommand.RaiseCanExecuteChanged();
            m_updatePageNumbersCommand.RaiseCanExecuteChanged();

            m_insertEndnotesCommand.RaiseCanExecuteChanged();
            m_updateEndnotesCommand.RaiseCanExecuteChanged();
            m_updateCrossReferencesCommand.RaiseCanExecuteChanged();

            m_mergeStraysCommand.RaiseCanExecuteChanged();
            m_padStraysCommand.RaiseCanExecuteChanged();
            
            m_updateAllNumbersCommand.RaiseCanExecuteChanged();

            m_setKeyChapterCommand.RaiseCanExecuteChanged();

            m_pageNumberOptionsCommand.RaiseCanExecuteChanged();

            m_preflightChaptersCommand.RaiseCanExecuteChanged();
            m_packageChaptersCommand.RaiseCanExecuteChanged();
            
            m_exportCommand.RaiseCanExecuteChanged();
            m_printCommand.RaiseCanExecuteChanged();

            m_synchronizeCommand.RaiseCanExecuteChanged();
            m_initialiseMasterMigrationCommand.RaiseCanExecuteChanged();
            m_synchronizeSettingsCommand.RaiseCanExecuteChanged();

            m_closeOpenChaptersCommand.RaiseCanExecuteChanged();
            m_saveOpenChaptersCommand.RaiseCanExecuteChanged();
            m_openChaptersCommand.RaiseCanExecuteChanged();
        }

        #endregion

        #region Chapters Commands

        [return: MarshalAs( UnmanagedType.U1 )]
        private bool CanAddChapter( object @object )
        {
            // Needs only a current book; the selection does not matter.
            return m_currentBook != null;
        }

        [return: MarshalAs( UnmanagedType.U1 )]
        private bool CanReplaceChapter( object @object )
        {
            // Exactly one chapter must be selected. The book itself is not checked, so this relies
            // on m_selectedChapters being assigned.
            return ( m_selectedChapters.Count == 1 );
        }

        [return: MarshalAs( UnmanagedType.U1 )]
        private bool CanRemoveChapter( object @object )
        {
            // Any non-empty selection, of one chapter or many, enables removal.
            return ( m_selectedChapters.Count > 0 );
        }

        #endregion

        #region Book Commands

        /// <summary>
        /// The dialog fills path through the ref argument. LoadBook runs only when
        /// ShowOpenBookDialog returns true, so a false result leaves path unused.
        /// </summary>
        private void OnOpenBook( object @object )
        {
            string path = null;
            var interopService = GetService<InteropService>();
            var documentService = GetService<IDocumentViewService>();
            
            path = null;
            var result = interopService.ShowOpenBookDialog( ref path);
            if (result)
                documentService.LoadBook(path);
        }

        private void OnSaveBook( object @object )
        {
            SaveBook( false );
        }

        private void OnSaveBookAs( object @object )
        {
            SaveBookAs( false );
        }

        [return: MarshalAs( UnmanagedType.U1 )]
        private bool CanNewBook( object @object )
        {
            return true;
        }

        [return: MarshalAs( UnmanagedType.U1 )]
        private bool CanOpenBook( object @object )
        {
            return true;
        }

        [return: MarshalAs( UnmanagedType.U1 )]
        private bool CanSaveBook( object @object )
        {
            return m_currentBook != null;
        }

        [return: MarshalAs( UnmanagedType.U1 )]
        private bool CanSaveBookAs( object @object )
        {
            return m_currentBook != null;
        }

        [return: MarshalAs( UnmanagedType.U1 )]
        private bool CanCloseBook( object @object )
        {
            return m_currentBook != null;
        }

        /// <summary>
        /// Reads the open-book count straight from the native collection, so it does not depend on
        /// m_books having been refreshed. One or more open books enables the stray commands.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        private unsafe bool HasBookOpen( object @object )
        {
            int openBooks = Module1.bookCollectionGetBookCount( Module1.bookCollectionGet() );
            return ( openBooks > 0 );
        }

        /// <summary>
        /// True only for a current book with exactly one selected chapter that is not already the
        /// key chapter. The loop therefore visits a single entry; for example, selecting the key
        /// chapter itself disables the command.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        private bool CanSetKeyChapter( object @object )
        {
            if( m_currentBook == null )
            {
                return false;
            }

            if( m_selectedChapters.Count != 1 )
            {
                return false;
            }

            foreach( BookChapterEntry chapter in SelectedChapters )
            {
                if( chapter.IsKey )
                {
                    return false;
                }
            }

            return true;
        }

        [return: MarshalAs( UnmanagedType.U1 )]
        private bool CanSynchronizeChapters( object @object )
        {
            if (m_currentBook == null)
            {
                return false;
            }
            // A key chapter that is not valid blocks synchronizing outright, whatever the
            // selection.
            foreach (var chapter in m_currentBook.Chapters )
            {
                if( chapter.IsKey && !chapter.IsValid )
                {
                    return false;
                }
            }

            // With nothing selected, the whole book qualifies if it has more than one chapter. A
            // three-chapter book with an empty selection returns true, while a single-chapter book
            // falls through to the empty loop below and returns false.
            if (m_selectedChapters.Count == 0 && m_currentBook.Chapters.Count > 1)
            {
                return true;
            }
            // Otherwise at least one selected chapter must be non-key. Selecting only the key
            // chapter returns false; selecting it together with one other chapter returns true.
            foreach( BookChapterEntry chapter in m_selectedChapters )
            {
                if( !chapter.IsKey )
                {
                    return true;
                }
            }

            return false;
        }

        [return: MarshalAs( UnmanagedType.U1 )]
        private bool CanSynchronizeSettings( object @object )
        {
            return m_currentBook != null;
        }

        /// <summary>
        /// Reads the book's own selection list, which OnSelectedChaptersChanged keeps equal to
        /// SelectedChapters.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        private bool CanOpenChapters( object @object )
        {
            return m_currentBook != null && m_currentBook.SelectedChapters.Count > 0;
        }

        private void OnOpenChapters( object @object )
        {
            if( m_currentBook != null )
            {
                // The copy is a snapshot, so the second loop is unaffected if opening a document
                // alters the book's selection list, which would otherwise make the List
                // enumeration throw.
                List<BookChapterEntry> chaptersToOpen = new List<BookChapterEntry>();
                foreach( BookChapterEntry chapter in m_currentBook.SelectedChapters )
                {
                    chaptersToOpen.Add( chapter );
                }

                foreach( BookChapterEntry chapter in chaptersToOpen )
                {
                    chapter.OpenChapterDocument();
                }
            }
        }

        #endregion

        #region Numbers Commands

        private void OnUpdateAllNumbers( object @object )
        {
            UpdateAllNumbers( true );
        }

        /// <summary>
        /// Flips the stored setting first, then mirrors it into the property, which raises
        /// PropertyChanged, and finally into the native collection. For example, a stored false
        /// becomes true, the property becomes true, the byte is 1, and 1 != 0 passes true to the
        /// native call. The flip starts from the settings value, not from the property.
        /// </summary>
        private unsafe void OnUpdateNumbersBeforeOutput( object @object )
        {
            ApplicationSettings settings = GetService<ISettingsService>().GetSettings<ApplicationSettings>();
            settings.BookUpdateNumbersBeforeOutput = !settings.BookUpdateNumbersBeforeOutput;

            IsUpdateNumbersBeforeOutput = settings.BookUpdateNumbersBeforeOutput;

            Book.BookCollection* bookCollection = Module1.bookCollectionGet();
            byte isUpdateNumbersBeforeOutput = IsUpdateNumbersBeforeOutput ? (byte)1 : (byte)0;
                
            Module1.bookCollectionSetUpdateNumbersBeforeOutput( bookCollection, isUpdateNumbersBeforeOutput != 0 );
        }

        /// <summary>
        /// Same three steps as OnUpdateNumbersBeforeOutput, applied to the Tocs flag.
        /// </summary>
        private unsafe void OnUpdateTocsBeforeOutput( object @object )
        {
            ApplicationSettings settings = GetService<ISettingsService>().GetSettings<ApplicationSettings>();
            settings.BookUpdateTocsBeforeOutput = !settings.BookUpdateTocsBeforeOutput;

            IsUpdateTocsBeforeOutput = settings.BookUpdateTocsBeforeOutput;

            Book.BookCollection* bookCollection = Module1.bookCollectionGet();
            byte isUpdateTocsBeforeOutput = IsUpdateTocsBeforeOutput ? (byte)1 : (byte)0;
                
            Module1.bookCollectionSetUpdateTocsBeforeOutput( bookCollection, isUpdateTocsBeforeOutput != 0 );
        }

        /// <summary>
        /// Same three steps, applied to the index flag.
        /// </summary>
        private unsafe void OnUpdateIndexBeforeOutput( object @object )
        {
            ApplicationSettings settings = GetService<ISettingsService>().GetSettings<ApplicationSettings>();
            settings.BookUpdateIndexBeforeOutput = !settings.BookUpdateIndexBeforeOutput;

            IsUpdateIndexBeforeOutput = settings.BookUpdateIndexBeforeOutput;

            Book.BookCollection* bookCollection = Module1.bookCollectionGet();
            byte isUpdateIndexBeforeOutput = IsUpdateIndexBeforeOutput ? (byte)1 : (byte)0;
                
            Module1.bookCollectionSetUpdateIndexBeforeOutput( bookCollection, isUpdateIndexBeforeOutput != 0 );
        }

        /// <summary>
        /// Same flip-and-mirror steps. The native call reads the field, which the property setter
        /// has just assigned, so it carries the new value.
        /// </summary>
        private unsafe void OnUpdatePageNumbersAutomatically( object @object )
        {
            ApplicationSettings settings = GetService<ISettingsService>().GetSettings<ApplicationSettings>();
            settings.BookUpdatePageNumbersAutomatically = !settings.BookUpdatePageNumbersAutomatically;

            IsUpdatePageNumbersAutomatically = settings.BookUpdatePageNumbersAutomatically;

            Module1.bookCollectionSetUpdatePageNumbersAutomatically( Module1.bookCollectionGet(), m_isUpdatePageNumbersAutomatically );
        }
        
        #endregion

        #region Endnotes Commands

        /// <summary>
        /// Same three steps as OnUpdateNumbersBeforeOutput, applied to the endnotes flag.
        /// </summary>
        private unsafe void OnUpdateEndnotesBeforeOutput( object @object )
        {
            ApplicationSettings settings = GetService<ISettingsService>().GetSettings<ApplicationSettings>();
            settings.BookUpdateEndnotesBeforeOutput = !settings.BookUpdateEndnotesBeforeOutput;

            IsUpdateEndnotesBeforeOutput = settings.BookUpdateEndnotesBeforeOutput;

            Book.BookCollection* bookCollection = Module1.bookCollectionGet();
            byte isUpdateEndnotesBeforeOutput = IsUpdateEndnotesBeforeOutput ? (byte)1 : (byte)0;
                
            Module1.bookCollectionSetUpdateEndnotesBeforeOutput( bookCollection, isUpdateEndnotesBeforeOutput != 0 );
        }

        #endregion

        #region Cross-references Commands

        /// <summary>
        /// Same three steps, applied to the cross-references flag.
        /// </summary>
        private unsafe void OnUpdateCrossReferencesBeforeOutput( object @object )
        {
            ApplicationSettings settings = GetService<ISettingsService>().GetSettings<ApplicationSettings>();
            settings.BookUpdateCrossReferencesBeforeOutput = !settings.BookUpdateCrossReferencesBeforeOutput;

            IsUpdateCrossReferencesBeforeOutput = settings.BookUpdateCrossReferencesBeforeOutput;

            Book.BookCollection* bookCollection = Module1.bookCollectionGet();
            byte isUpdateCrossReferencesBeforeOutput = IsUpdateCrossReferencesBeforeOutput ? (byte)1 : (byte)0;
                
            Module1.bookCollectionSetUpdateCrossReferencesBeforeOutput( bookCollection, isUpdateCrossReferencesBeforeOutput != 0 );
        }

        #endregion
        
        #region Page Number Commands
        
        /// <summary>
        /// Requires a current book and a non-empty selection in which every chapter is valid. Two
        /// valid chapters enable the commands, adding one invalid chapter disables them, and an
        /// empty selection returns false.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        private bool HasSelectedValidChapters( object @object )
        {
            if( m_currentBook == null )
            {
                return false;
            }

            if( m_selectedChapters.Count == 0 )
            {
                return false;
            }

            foreach( BookChapterEntry chapter in m_selectedChapters )
            {
                if( !chapter.IsValid )
                {
                    return false;
                }
            }
            
            return true;
        }

        /// <summary>
        /// The book's chapters can be preflighted, exported or printed when it has chapters and
        /// every one of them is valid.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        private bool HasValidChapters( object @object )
        {
            if( m_currentBook == null || m_currentBook.Chapters.Count == 0 )
            {
                return false;
            }

            // Stops at the first invalid chapter: a ten-chapter book with one invalid chapter
            // returns false.
            foreach( BookChapterEntry chapter in m_currentBook.Chapters )
            {
                if( !chapter.IsValid )
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Enabled with a current book and exactly one selected chapter.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        private bool HasSingleSelectedValidChapter( object @object )
        {
            if( m_currentBook == null )
            {
                return false;
            }

            return ( m_selectedChapters.Count == 1 );
        }

        #endregion

        #region Show in Explorer Commands

        /// <summary>
        /// Same test as HasSingleSelectedValidChapter: a current book and exactly one selected
        /// chapter.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        private bool CanShowInExplorer( object @object )
        {
            if( m_currentBook == null )
            {
                return false;
            }

            if( m_selectedChapters.Count != 1 )
            {
                return false;
            }

            return true;
        }

        #endregion
        #region Dispose

        /// <summary>
        /// With disposing true, managed release runs in a try block, so base.Dispose(true) in the
        /// finally still runs if it throws; with false, only the base runs. A failed constructor
        /// calls base.Dispose(true) directly, which bypasses this override.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose( [MarshalAs( UnmanagedType.U1 )] bool disposing )
        {
      
      if( disposing )
      {

        try
        {

          this.ReleaseManagedResources();

        }

        finally
        {
          base.Dispose( true );
        }

      }

      else
      {
        base.Dispose( false );
      }
        }

        #endregion
    }
}
