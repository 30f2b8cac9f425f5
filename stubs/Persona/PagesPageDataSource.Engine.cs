// Stands in for the native engine: the half of the pages page's data source that reads the
// spreads and master spreads of the engine document and changes its pages and masters. The engine
// is not here: the document holds no spread, so the lists come back empty, no page or master is
// current, used or applied, and the edits reach no document.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Velmelia.Interop.Persona.Data
{
    public abstract partial class PagesPageDataSource
    {
        /// <summary>
        /// The engine makes one model for each spread (masters or normal spreads), fills it and
        /// hands it to initialise; the stand-in's document has no spreads.
        /// </summary>
        protected void GetSpreadInfo<T>(bool masters, ObservableCollection<T> spreads, Action<T> initialise) where T : new()
        {
            spreads.Clear();
        }

        /// <summary>
        /// The engine refuses a master that is the target itself or already uses it; the
        /// stand-in's document has no masters, so none can be applied.
        /// </summary>
        protected bool CouldApplyMaster(int masterIndex, int targetMasterIndex)
        {
            return false;
        }

        protected void ApplyMaster(int masterIndex, IEnumerable<MasterPlacement> placements, bool replace, bool migrate)
        {
        }

        protected void ClearMasters(IndexSet pages)
        {
        }

        protected void ClearMasterMasters(IEnumerable<int> masterIndexes)
        {
        }

        protected bool AnyHaveMasters(IndexSet pages)
        {
            return false;
        }

        protected bool IsMasterUsed(int masterIndex)
        {
            return false;
        }

        protected void DeletePages(IndexSet pages)
        {
        }

        protected void AddPagesFromFile(string path, IndexSet selectedPages)
        {
        }

        protected void CopyMovePages(IndexSet pages, int insertIndex, bool copy)
        {
        }

        protected void DuplicateSpread(int spreadIndex, bool isMaster)
        {
        }

        protected void DeleteMasterSpread(int masterIndex)
        {
        }

        protected void SetCaption(int spreadIndex, bool isMaster, string caption)
        {
        }

        protected void ConvertArtboardsToSpreads()
        {
        }

        protected void ShowSpread(int spreadIndex, bool isMaster)
        {
        }

        protected void ShowPage(int spreadIndex, int pageOffset)
        {
        }

        /// <summary>
        /// The engine answers the spread that the view shows; the stand-in's view shows none.
        /// </summary>
        protected void GetCurrentViewSpread(out int spreadIndex, out bool isMaster)
        {
            spreadIndex = -1;
            isMaster = false;
        }

        /// <summary>
        /// The engine answers whether the spread is the document's current spread; the
        /// stand-in's document has none.
        /// </summary>
        protected bool IsCurrentSpread(int spreadIndex, bool isMaster)
        {
            return false;
        }

        /// <summary>
        /// The engine reads the spread whose cached bitmap changed from the notification; the
        /// stand-in's notifications name no spread.
        /// </summary>
        protected void GetSpreadIndex(DocumentCacheBitmapChangedNotificationEventArgs e, out int spreadIndex, out bool isMaster)
        {
            spreadIndex = -1;
            isMaster = false;
        }

        protected bool RefersToSpread(DescriptionChangedNotificationEventArgs e)
        {
            return false;
        }

        /// <summary>
        /// The engine describes the spread (its pages and masters); the stand-in's document has
        /// no spread to describe.
        /// </summary>
        protected string GetToolTip(int spreadIndex, bool isMaster)
        {
            return null;
        }
    }
}
