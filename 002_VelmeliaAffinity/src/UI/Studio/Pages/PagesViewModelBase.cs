using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Studio.Pages
{
    /// <summary>
    /// Base of the pages page and of the apply master dialog: the spreads and master spreads of
    /// the document as thumbnail models, the selected document pages (which mark each spread's
    /// selected pages), the spread that the current view shows, and where a master goes when it
    /// is dropped on (part of) a spread.
    /// </summary>
    public abstract class PagesViewModelBase : PagesPageDataSource
    {
        private readonly ObservableCollection<SpreadThumbnailViewModel> spreads = new ObservableCollection<SpreadThumbnailViewModel>();
        private readonly ObservableCollection<SpreadThumbnailViewModel> masterSpreads = new ObservableCollection<SpreadThumbnailViewModel>();
        private readonly SortedSet<int> selectedPages = new SortedSet<int>();
        private int currentViewSpreadIndex = -1;
        private bool currentViewSpreadIsMaster;

        protected PagesViewModelBase(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
            GetCurrentViewSpread(out currentViewSpreadIndex, out currentViewSpreadIsMaster);
            Fill();
        }

        public ObservableCollection<SpreadThumbnailViewModel> Spreads => spreads;

        public ObservableCollection<SpreadThumbnailViewModel> MasterSpreads => masterSpreads;

        /// <summary>
        /// The selected document page indexes, in ascending order.
        /// </summary>
        public IReadOnlyCollection<int> SelectedPages => selectedPages;

        /// <summary>
        /// The pages of the document's current spreads.
        /// </summary>
        public IndexSet CurrentSpreadPageIndexes => new IndexSet(Spreads.Where(IsCurrentSpread).SelectMany(s => s.PageIndexes));

        protected override void Fill()
        {
            GetSpreadInfo(true, MasterSpreads, model =>
            {
                model.Selected = HitZone.None;
                model.IsCurrentSpread = IsCurrentSpread(model);
            });
            GetSpreadInfo(false, Spreads, model =>
            {
                model.Selected = CalculateSelection(model);
                model.IsCurrentSpread = IsCurrentSpread(model);
            });
        }

        /// <summary>
        /// Makes the given pages the selection (any earlier selection is dropped).
        /// </summary>
        public void Select(IEnumerable<int> pages)
        {
            selectedPages.Clear();
            selectedPages.UnionWith(pages);
            UpdateSelection();
        }

        public void ClearPageSelection()
        {
            selectedPages.Clear();
            UpdateSelection();
        }

        private void UpdateSelection()
        {
            foreach (SpreadThumbnailViewModel spread in Spreads)
            {
                spread.Selected = CalculateSelection(spread);
            }
            OnSelectedPagesChanged();
        }

        /// <summary>
        /// Which of the spread's pages are selected: its first page, its last page or both (a
        /// single-page spread whose page is selected is wholly selected).
        /// </summary>
        protected virtual HitZone CalculateSelection(SpreadThumbnailViewModel model)
        {
            HitZone zone = HitZone.None;
            if (model.PageIndexes.Any())
            {
                if (selectedPages.Contains(model.PageIndexes.First()))
                {
                    zone |= HitZone.FirstPage;
                }
                if (selectedPages.Contains(model.PageIndexes.Last()))
                {
                    zone |= HitZone.LastPage;
                }
            }
            return zone;
        }

        protected virtual void OnSelectedPagesChanged()
        {
            OnPropertyChanged(nameof(SelectedPages));
        }

        protected bool IsCurrentSpread(SpreadThumbnailViewModel spread)
        {
            return IsCurrentSpread(spread.SpreadIndex, spread.IsMaster);
        }

        /// <summary>
        /// True for the spread that the current view shows.
        /// </summary>
        protected bool IsCurrentViewSpread(SpreadThumbnailViewModel spread)
        {
            return spread.SpreadIndex >= 0 && spread.SpreadIndex == currentViewSpreadIndex && spread.IsMaster == currentViewSpreadIsMaster;
        }

        /// <summary>
        /// The view was zoomed, scrolled or rotated, or shows another spread: when the spread it
        /// shows is another one, OnCurrentViewSpreadChanged follows.
        /// </summary>
        protected void OnViewPortChanged()
        {
            GetCurrentViewSpread(out int spreadIndex, out bool isMaster);
            if (spreadIndex != currentViewSpreadIndex || isMaster != currentViewSpreadIsMaster)
            {
                currentViewSpreadIndex = spreadIndex;
                currentViewSpreadIsMaster = isMaster;
                OnCurrentViewSpreadChanged();
            }
        }

        protected virtual void OnCurrentViewSpreadChanged()
        {
        }

        protected override void OnDocumentChanged()
        {
            base.OnDocumentChanged();
            // The new document's view shows a spread of its own.
            GetCurrentViewSpread(out currentViewSpreadIndex, out currentViewSpreadIsMaster);
        }

        /// <summary>
        /// Shows the spread that holds the given document page, at that page.
        /// </summary>
        protected void ShowPage(int pageIndex)
        {
            foreach (SpreadThumbnailViewModel spread in Spreads)
            {
                int pageOffset = spread.PageIndexes.ToList().IndexOf(pageIndex);
                if (pageOffset >= 0)
                {
                    ShowPage(spread.SpreadIndex, pageOffset);
                    return;
                }
            }
        }

        /// <summary>
        /// Where the master goes when it is dropped on the given pages of the target spread; a
        /// null master takes the masters off those pages. A master with at least as many pages
        /// as the whole target goes on as one placement; otherwise each page takes the master
        /// page at its own place in the spread (or the master's last page when the master is
        /// shorter).
        /// </summary>
        protected IEnumerable<MasterPlacement> GetPagesForMasterDrop(SpreadThumbnailViewModel master, SpreadThumbnailViewModel target, HitZone zone)
        {
            List<MasterPlacement> placements = new List<MasterPlacement>();
            int targetPageCount = target.PageIndexes.Count();
            if (zone == HitZone.None || targetPageCount == 0)
            {
                return placements;
            }

            int masterPageCount = master == null ? targetPageCount : master.PageIndexes.Count();
            if (zone == HitZone.AllPages && masterPageCount >= targetPageCount)
            {
                placements.Add(new MasterPlacement
                {
                    targetSpreadIsMaster = target.IsMaster,
                    targetSpreadIndex = target.SpreadIndex,
                    masterPageOffset = 0,
                    targetSpreadPageOffset = 0,
                    pageCount = targetPageCount
                });
                return placements;
            }

            List<int> pageOffsets = new List<int>();
            if (zone == HitZone.AllPages)
            {
                pageOffsets.AddRange(Enumerable.Range(0, targetPageCount));
            }
            else
            {
                if ((zone & HitZone.FirstPage) == HitZone.FirstPage)
                {
                    pageOffsets.Add(0);
                }
                if ((zone & HitZone.LastPage) == HitZone.LastPage && targetPageCount > 1)
                {
                    pageOffsets.Add(targetPageCount - 1);
                }
            }

            foreach (int pageOffset in pageOffsets)
            {
                placements.Add(new MasterPlacement
                {
                    targetSpreadIsMaster = target.IsMaster,
                    targetSpreadIndex = target.SpreadIndex,
                    masterPageOffset = masterPageCount == 0 ? 0 : System.Math.Min(pageOffset, masterPageCount - 1),
                    targetSpreadPageOffset = pageOffset,
                    pageCount = 1
                });
            }
            return placements;
        }
    }
}
