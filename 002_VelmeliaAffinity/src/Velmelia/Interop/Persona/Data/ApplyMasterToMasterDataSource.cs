/*
 * Backs a dialog that applies one master spread to another master. MasterSpreads is filled by
 * GetSpreadInfo with each entry's selection cleared, plus a "None" entry with spread index -1.
 * Each time the target changes, UpdateEnabled works out which masters may be applied to it. It
 * then moves the source selection off disabled entries through CoerceSelectedMaster. Commit builds
 * one placement covering the target's leading pages and passes it to ApplyMaster with the Replace
 * and Migrate options.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Velmelia.Affinity.UI.Studio.Pages;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
    public class ApplyMasterToMasterDataSource : PagesPageDataSource
    {
        private int selectedMasterIndex = 0;
        private int targetMasterIndex = 0;
        private bool migrate = false;
        private ObservableCollection<SpreadThumbnailViewModel> masterSpreads = new ObservableCollection<SpreadThumbnailViewModel>();
        private bool replace = true;

        public ApplyMasterToMasterDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
            // Fill runs here, so MasterSpreads and its enabled flags are ready once construction
            // ends.
            Fill();
        }

        protected override void Fill()
        {
            GetSpreadInfo<SpreadThumbnailViewModel>(true, MasterSpreads, model =>
            {
                model.Selected = HitZone.None;
            });

            MasterSpreads.Add(new SpreadThumbnailViewModel()
            {
                Caption = Velmelia.Affinity.Resources.StringTable.ApplyMaster_None,
                IsMaster = true,
                SpreadIndex = -1
            });
            // Runs after the None entry is added, so that entry also gets an enabled flag from
            // CouldApplyMaster.
            UpdateEnabled();
        }

        private void UpdateEnabled()
        {
            foreach (SpreadThumbnailViewModel target in MasterSpreads)
            {
                // Enabling depends on the current target, so this loop has to rerun whenever
                // TargetMasterIndex changes.
                target.IsEnabled = CouldApplyMaster(target.SpreadIndex, TargetMasterIndex);
            }
            // Assigning through the property raises a change notification only if coercion moved
            // the selection.
            SelectedMasterIndex = CoerceSelectedMaster(SelectedMasterIndex);
        }

        /// <summary>
        /// Clamps to the last entry, then steps forward past disabled entries, wrapping to 0 at
        /// most once. Example: with four entries where 2 and 3 are disabled, a start of 2 becomes
        /// 0. If every entry is disabled the walk stops at Count; a negative index is returned
        /// unchanged.
        /// </summary>
        private int CoerceSelectedMaster(int masterIndex)
        {
            if (masterIndex >= MasterSpreads.Count)
            {
                masterIndex = MasterSpreads.Count - 1;
            }
            bool wrapped = false;
            while (masterIndex >= 0 && masterIndex < MasterSpreads.Count && !MasterSpreads[masterIndex].IsEnabled)
            {
                ++masterIndex;
                if (!wrapped && masterIndex == MasterSpreads.Count)
                {
                    wrapped = true;
                    masterIndex = 0;
                }
            }
            return masterIndex;
        }

        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
        }

        public ObservableCollection<SpreadThumbnailViewModel> MasterSpreads
        {
            get { return masterSpreads; }
            set
            {
                if (masterSpreads != value)
                {
                    masterSpreads = value;
                    OnPropertyChanged(nameof(MasterSpreads));
                }
            }
        }

        public int SelectedMasterIndex
        {
            get { return selectedMasterIndex; }
            set
            {
                if (selectedMasterIndex != value)
                {
                    // Coerced on every change, so a disabled master is skipped in favour of the
                    // next enabled one.
                    selectedMasterIndex = CoerceSelectedMaster(value);
                    OnPropertyChanged(nameof(SelectedMasterIndex));
                }
            }
        }

        public int TargetMasterIndex
        {
            get { return targetMasterIndex; }
            set
            {
                if (targetMasterIndex != value)
                {
                    // Only the upper bound is clamped, and the value is kept as a list position,
                    // which Commit also uses as the target index.
                    if (value >= MasterSpreads.Count)
                    {
                        value = MasterSpreads.Count - 1;
                    }
                    targetMasterIndex = value;
                    // Recomputed before the notification, so listeners see the new enabled flags
                    // and any moved source.
                    UpdateEnabled();
                    OnPropertyChanged(nameof(TargetMasterIndex));
                }
            }
        }

        public bool Replace
        {
            get { return replace; }
            set
            {
                if (replace != value)
                {
                    replace = value;
                    OnPropertyChanged(nameof(Replace));
                }
            }
        }

        public bool Migrate
        {
            get { return migrate; }
            set
            {
                if (migrate != value)
                {
                    migrate = value;
                    OnPropertyChanged(nameof(Migrate));
                }
            }
        }

        internal void Commit()
        {
            // Starts from the target's page count; a real source (spread index 0 or more) caps it
            // at its own count. Example: a 2-page target and a 1-page source give 1, and with None
            // the count stays 2.
            var targetPages = MasterSpreads[TargetMasterIndex].PageIndexes.Count();
            var sourceMasterIndex = SelectedMasterIndex >= 0 ? MasterSpreads[SelectedMasterIndex].SpreadIndex : SelectedMasterIndex;
            if (sourceMasterIndex >= 0)
            {
                targetPages = Math.Min(MasterSpreads[SelectedMasterIndex].PageIndexes.Count(), targetPages);
            }
            // One placement starting at page offset 0 on both sides and marked as a master target,
            // so only the first pageCount pages are paired.
            var placements = Enumerable.Repeat(
                new MasterPlacement
                {
                    targetSpreadIsMaster = true,
                    targetSpreadIndex = TargetMasterIndex,
                    masterPageOffset = 0,
                    targetSpreadPageOffset = 0,
                    pageCount = targetPages
                },
                1);
            // sourceMasterIndex is the spread index, so choosing None sends -1 to ApplyMaster.
            ApplyMaster(sourceMasterIndex, placements, Replace, Migrate);
        }
    }
}
