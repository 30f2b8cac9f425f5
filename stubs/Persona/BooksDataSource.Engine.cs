// Stands in for the native engine: the books panel reads the open books from the engine's book
// collection, and its commands have the engine act on the current book and its chapters: add,
// replace or remove chapters, make a new book, close or save it (as), set the key chapter,
// synchronise the chapters or their settings with it, migrate master pages, save or close the
// chapters open as documents, set page number options, update page, list, note and all numbers,
// insert or update endnotes, update cross references, merge or pad stray pages, preflight,
// package the chapters, show a chapter's file, print the book, move the selected chapters to where
// they are dropped and add dropped files as chapters there. The engine also tells whether
// chapters are open and whether they hold endnotes or cross references to update. The engine is
// not here: no book is open, so the list keeps what it holds, no chapter is open or holds notes or
// references, and no command reaches a book.

namespace Velmelia.Interop.Persona.Data
{
    public partial class BooksDataSource
    {
        private void UpdateBooks()
        {
        }

        private void SaveBook(bool isClosing)
        {
        }

        private void SaveBookAs(bool isClosing)
        {
        }

        private void UpdateAllNumbers(bool updateAll)
        {
        }

        public void Drop(BookChapterEntry target)
        {
        }

        public bool DropFiles(BookChapterEntry target, System.Collections.Generic.List<string> files)
        {
            return false;
        }

        private bool CanSaveOpenChapters(object parameter)
        {
            return false;
        }

        private bool CanCloseOpenChapters(object parameter)
        {
            return false;
        }

        private bool CanInsertEndnotes(object parameter)
        {
            return false;
        }

        private bool CanUpdateEndnotes(object parameter)
        {
            return false;
        }

        private bool CanUpdateCrossReferences(object parameter)
        {
            return false;
        }

        private void OnAddChapter(object parameter)
        {
        }

        private void OnReplaceChapter(object parameter)
        {
        }

        private void OnRemoveChapter(object parameter)
        {
        }

        private void OnNewBook(object parameter)
        {
        }

        private void OnCloseBook(object parameter)
        {
        }

        private void OnSetKeyChapter(object parameter)
        {
        }

        private void OnSynchronizeChapters(object parameter)
        {
        }

        private void OnSynchronizeSettings(object parameter)
        {
        }

        private void OnInitialiseMasterMigration(object parameter)
        {
        }

        private void OnSaveOpenChapters(object parameter)
        {
        }

        private void OnCloseOpenChapters(object parameter)
        {
        }

        private void OnPageNumberOptions(object parameter)
        {
        }

        private void OnUpdatePageNumbers(object parameter)
        {
        }

        private void OnUpdateListNumbers(object parameter)
        {
        }

        private void OnUpdateNoteNumbers(object parameter)
        {
        }

        private void OnInsertEndnotes(object parameter)
        {
        }

        private void OnUpdateEndnotes(object parameter)
        {
        }

        private void OnUpdateCrossReferences(object parameter)
        {
        }

        private void OnMergeStrays(object parameter)
        {
        }

        private void OnPadStrays(object parameter)
        {
        }

        private void OnPreflightChapters(object parameter)
        {
        }

        private void OnPackageChapters(object parameter)
        {
        }

        private void OnShowInExplorer(object parameter)
        {
        }

        /// <summary>
        /// The engine prints the current book's chapters with the settings of the model.
        /// </summary>
        private void PrintBook(Velmelia.Interop.Persona.Models.PrintDocumentDialogModel model)
        {
        }
    }
}
