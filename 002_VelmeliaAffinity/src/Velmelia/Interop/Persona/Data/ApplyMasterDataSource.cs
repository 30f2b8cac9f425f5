/*
 * Backs a dialog that applies a chosen master to a set of page spreads. The pages can be picked by
 * a preset in ApplyTo (all, odd, even, current), by text typed into PageRange, or by a direct
 * Select call, which also switches ApplyTo to Selected and rewrites PageRange. Every route ends in
 * base.Select. After the base fill, MasterSpreads gets an extra "None" entry with spread index -1.
 * Commit turns the chosen master and each spread's selected pages into placements and passes them
 * to ApplyMaster with the Replace and Migrate options.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Velmelia.Affinity.UI.Studio.Pages;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Services;

namespace  Velmelia.Interop.Persona.Data
{
    public class ApplyMasterDataSource : PagesViewModelBase
    {
        /// <summary>
        /// Position in MasterSpreads, not a spread index; Commit maps it through SpreadIndex.
        /// </summary>
        private int selectedMasterIndex = 0;
        private SpreadSelection applyTo = SpreadSelection.All;
        /// <summary>
        /// Text form of the custom range; Select writes it back in its own formatting, so it may
        /// differ from what the user typed.
        /// </summary>
        private string pageRange;
        private bool replace = true;
        private bool migrate = true;

        public ApplyMasterDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        protected override void Fill()
        {
            base.Fill();

            // Runs after base.Fill because the preset ranges read Spreads; the All, Odd and Even
            // presets yield an empty set when Spreads is empty.
            SetSelectedPagesFromApplyTo();
            // Appended last, so the "None" choice sits at index Count - 1, and its spread index of
            // -1 is what Commit treats as no master.
            MasterSpreads.Add(new SpreadThumbnailViewModel()
            {
                Caption = Velmelia.Affinity.Resources.StringTable.ApplyMaster_None,
                IsMaster = true,
                SpreadIndex = -1
            });
        }

        public int SelectedMasterIndex
        {
            get { return selectedMasterIndex; }
            set
            {
                if (selectedMasterIndex != value)
                {
                    // Values past the end clamp to the last entry, which is the "None" choice
                    // after Fill; an empty list gives -1. Negative values are stored as given.
                    if (value >= MasterSpreads.Count)
                    {
                        value = MasterSpreads.Count - 1;
                    }
                    selectedMasterIndex = value;
                    OnPropertyChanged(nameof(SelectedMasterIndex));
                }
            }
        }

        public SpreadSelection ApplyTo
        {
            get { return applyTo; }
            set
            {
                if (applyTo != value)
                {
                    applyTo = value;
                    SetSelectedPagesFromApplyTo();
                    OnPropertyChanged(nameof(ApplyTo));
                }
            }
        }

        /// <summary>
        /// Both need at least one spread with at least one page; each caller checks Spreads before
        /// reading them.
        /// </summary>
        private int FirstPage => Spreads.First().PageIndexes.First();
        private int LastPage => Spreads.Last().PageIndexes.Last();

        private void SetSelectedPagesFromApplyTo()
        {
            IndexSet selection = null;
            switch (ApplyTo)
            {
                case SpreadSelection.All:
                    if (Spreads.Count == 0)
                    {
                        selection = new IndexSet();
                    }
                    else
                    {
                        // Example: spreads covering pages 0 to 9 give the single range 0–9.
                        selection = new IndexSet(IndexSetRange.FromEndpoints(FirstPage, LastPage));
                    }
                    break;
                case SpreadSelection.Odd:
                    if (Spreads.Count == 0)
                    {
                        selection = new IndexSet();
                    }
                    else
                    {
                        // Keeps indices divisible by two; over 0 to 9 that is 0, 2, 4, 6, 8.
                        selection = new IndexSet(
                            IndexSetRange.FromEndpoints(FirstPage, LastPage).Where(i => i % 2 == 0));
                    }

                    break;
                case SpreadSelection.Even:
                    if (Spreads.Count == 0)
                    {
                        selection = new IndexSet();
                    }
                    else
                    {
                        // Keeps indices with remainder one; over the same span that is 1, 3, 5, 7,
                        // 9.
                        selection = new IndexSet(
                            IndexSetRange.FromEndpoints(FirstPage, LastPage).Where(i => i % 2 == 1));
                    }

                    break;
                case SpreadSelection.Selected:
                    // Selected re-parses the stored text and selects on its own, leaving selection
                    // null so the shared step below is skipped.
                    SelectPagesFromDescription(PageRange);
                    break;
                case SpreadSelection.Current:
                    selection = CurrentSpreadPageIndexes;
                    break;
                default:
                    selection = new IndexSet();
                    break;
            }

            if (selection != null)
            {
                // base.* here, as otherwise we recursively set to Selected and
                // overwrite the user's input.
                base.Select(selection.Ranges.SelectMany(r => r));
            }
        }

        public string PageRange
        {
            get { return pageRange; }
            // The field is not set here, because Select stores the reformatted range text after
            // parsing.
            set { if (pageRange != value) { SelectPagesFromDescription(value); OnPropertyChanged(nameof(PageRange)); } }
        }

        private void SelectPagesFromDescription(string value)
        {
            IndexSet selection;
            if (Spreads.Any())
            {
                // The parsed set is then clamped against LastPage, so it is bounded by the
                // document's last page index.
                selection = IndexSet.Parse(value, true);
                selection.Clamp(LastPage);
            }
            else
            {
                selection = new IndexSet();
            }
            // Calls this class's Select, so typing a range also switches ApplyTo to Selected.
            Select(selection);
        }

        /// <summary>
        /// Any selection made here switches ApplyTo to Selected and rewrites PageRange to match,
        /// which is why the preset cases call base.Select.
        /// </summary>
        public void Select(IndexSet selectedPages)
        {
            // Writes the backing field, not the property, so SetSelectedPagesFromApplyTo does not
            // run again and re-parse PageRange.
            applyTo = SpreadSelection.Selected;
            OnPropertyChanged(nameof(ApplyTo));
            base.Select(selectedPages.Ranges.SelectMany(r => r));
            // Sets the field directly for the same reason, since going through PageRange would
            // call SelectPagesFromDescription and recurse.
            pageRange = string.Join(", ", selectedPages.Ranges.Select(r => r.ToString(true, false)));
            OnPropertyChanged(nameof(PageRange));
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
            // Each spread adds the placements for its own selected pages; the "None" entry (spread
            // index -1) or a negative index passes null for the master.
            var sourceMasterIndex = SelectedMasterIndex >= 0 ? MasterSpreads[SelectedMasterIndex].SpreadIndex : SelectedMasterIndex;
            IEnumerable<PagesPageDataSource.MasterPlacement> placements = Spreads.SelectMany(
                s => GetPagesForMasterDrop(
                    sourceMasterIndex < 0 ? null : MasterSpreads[SelectedMasterIndex],
                    s,
                    s.Selected));
            // Passes the spread index rather than the list position, so choosing None sends -1 to
            // ApplyMaster.
            ApplyMaster(sourceMasterIndex, placements, Replace, Migrate);
        }
    }
}
