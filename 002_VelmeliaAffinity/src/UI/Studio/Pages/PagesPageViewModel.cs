/*
 * A view model for a page-thumbnail panel that lists a document's normal spreads and its master
 * spreads in two resizable sections. It listens to document and view notifications only while
 * visible, and then rebuilds both lists through Fill. Fill also sets the median spread aspect
 * ratio, which in turn sets the cell size the view binds to. Commands are built once in the
 * constructor, and the two context menus are rebuilt on demand from those commands. Page selection
 * comes from the base class. Master selection is tracked separately by index, and the spread last
 * pressed with the mouse drives the master-only commands.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;
using Velmelia.Windows.Data;
using DelegateCommand = Velmelia.Interop.Persona.Commands.DelegateCommand;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using static Velmelia.Affinity.Resources.StringTable;
using Application = System.Windows.Application;
using Velmelia.Affinity.Services;
using Velmelia.Affinity.UI.Dialogs;

namespace Velmelia.Affinity.UI.Studio.Pages
{
    /// <summary>
    /// Extends PagesViewModelBase and overrides Fill, CalculateSelection, OnDocumentChanged,
    /// OnCurrentViewSpreadChanged, OnSelectedPagesChanged and Dispose to add master handling, cell
    /// sizing and menus.
    /// </summary>
    public class PagesPageViewModel : PagesViewModelBase
    {
        /// <summary>
        /// Thumbnail size setting; it starts at Large and is replaced from application settings
        /// each time the panel becomes visible.
        /// </summary>
        CellSize rowHeight = CellSize.Large;
        /// <summary>
        /// Median height-to-width ratio of the normal spreads, clamped to 0.25–1.2 by Fill; it
        /// feeds the cell height in CalculateChildSize.
        /// </summary>
        double cellRatio = 1.0;

        /// <summary>
        /// Starts at 180 by 180 and keeps that size until CalculateChildSize first runs.
        /// </summary>
        Size cellSize = new(180, 180);

        ObservableCollection<MenuItemViewModel> contextMenuItems = new();

        /// <summary>
        /// Set by OnIsVisibleChanged; while it is false, Fill returns without touching either list.
        /// </summary>
        bool m_isActive;

        string? editText;

        bool mastersVisible;
        /// <summary>
        /// Fraction of the panel height given to the masters section, kept in 0–1 by
        /// MasterHeightProportion; the spreads section gets the rest.
        /// </summary>
        private double masterProportion = 0.3;
        private bool spreadsVisible = true;

        ObservableCollection<MenuItemViewModel> masterSpreadsContextMenu = new();
        /// <summary>
        /// Backing field for MouseDownSpread; its setter refreshes the master menu commands, so set
        /// it through the property.
        /// </summary>
        SpreadThumbnailViewModel? mouseDownSpread;
        /// <summary>
        /// Index of the selected master spread, kept apart from SelectedPages; null means no master
        /// is selected.
        /// </summary>
        int? selectedMasterIndex = null;

        bool autoScroll = true;

        /// <summary>
        /// Position, within whichever list matched last, of the spread shown in the current view;
        /// it is -1 until UpdateCurrentViewSpread finds a match.
        /// </summary>
        protected int currentSpreadIndex = -1;
        protected SpreadThumbnailViewModel? currentSpread;
        /// <summary>
        /// Created on first use and replaced whenever the document changes; see ImageCache.
        /// </summary>
        private SpreadImageCache? imageCache;

        /// <summary>
        /// Raised when the current view's spread is found after a view change, and again whenever
        /// AutoScroll is toggled.
        /// </summary>
        public event EventHandler<CurrentViewSpreadChangedEventArgs>? CurrentViewSpreadChanged;
        /// <summary>
        /// Raised instead of CurrentViewSpreadChanged when the current view spread is found after a
        /// document change.
        /// </summary>
        public event EventHandler<CurrentViewSpreadChangedEventArgs>? CurrentDocumentChanged;

        /// <summary>
        /// PrepareCommands must run before PrepareMasterSpreadsContextMenu, because the menu items
        /// copy the command properties, and those are null until assigned. The MouseDownSpread
        /// setter also casts every item's command.
        /// </summary>
        public PagesPageViewModel(Interop.Persona.Services.IServiceProvider serviceProvider) : base(serviceProvider)
        {
            PrepareCommands();
            PrepareMasterSpreadsContextMenu();
        }

        /// <summary>
        /// Shared handler for notifications that can change both the spread lists and whether
        /// commands can run.
        /// </summary>
        private void OnNotificationFillUpdateCommandState(object? s, EventArgs e)
        {
            Fill();
            UpdateCommandState();
        }

        /// <summary>
        /// Shared handler for notifications that only change thumbnails, captions or layout.
        /// </summary>
        private void OnNotificationFill(object? s, EventArgs e)
        {
            Fill();
        }

        /// <summary>
        /// Each call with true adds one set of handlers and a call with false removes them, so the
        /// calls must alternate to keep each subscription paired. m_isActive is set first so the
        /// Fill call below does work when showing and is skipped afterwards while hidden.
        /// </summary>
        public void OnIsVisibleChanged(bool isVisible)
        {
            m_isActive = isVisible;

            InteropService interop = GetServiceProvider().GetService<InteropService>();
            IDocumentViewService documentView = Application.Current.GetService<IDocumentViewService>();
            INotificationService notificationViewService = Application.Current.GetService<INotificationService>();
            if (isVisible)
            {
                interop.NewDocumentNotification += OnNotificationFillUpdateCommandState;
                interop.CloseDocumentNotification += OnNotificationFillUpdateCommandState;
                interop.ArtboardsChangedNotification += OnNotificationFillUpdateCommandState;
                interop.PageStructureChangedNotification += OnNotificationFill;
                interop.DocumentCacheBitmapChangedNotification += InteropService_DocumentCacheBitmapChangedNotification;
                interop.DescriptionChangedNotification += InteropService_DescriptionChangedNotification;
                interop.DocumentTransparencyChangedNotification += OnNotificationFill;

                interop.CurrentSpreadChangedNotification += OnCurrentSpreadChanged;

                interop.DocumentViewModelChangedNotification += OnNotificationFillUpdateCommandState;

                interop.DocumentSectionChangedNotification += OnNotificationFill;

                notificationViewService.CurrentViewZoomChanged += OnTransformChanged;
                notificationViewService.CurrentViewScrollChanged += OnTransformChanged;
                notificationViewService.CurrentViewRotated += OnTransformChanged;

                // Update the cell size from the application settings
                ApplicationSettings? settings = ApplicationSettings;
                // The stored integer is cast back to CellSize. The RowHeight setter writes it
                // straight back to settings and recomputes the cell size only when the value
                // differs.
                RowHeight = (CellSize)settings.PagesPageCellSize;
                AutoScroll = settings.PagesPageAutoScroll;

                // Update our state
                Fill();
                // Runs after Fill so HasArtboards and the command states reflect the freshly read
                // document.
                UpdateCommandState();

                // Brings the current-view state into line with the view, since handlers were not
                // listening while the panel was hidden.
                OnViewPortChanged();
            }
            else
            {
                interop.NewDocumentNotification -= OnNotificationFillUpdateCommandState;
                interop.CloseDocumentNotification -= OnNotificationFillUpdateCommandState;
                interop.ArtboardsChangedNotification -= OnNotificationFillUpdateCommandState;
                interop.PageStructureChangedNotification -= OnNotificationFill;
                interop.DocumentCacheBitmapChangedNotification -= InteropService_DocumentCacheBitmapChangedNotification;
                interop.DescriptionChangedNotification -= InteropService_DescriptionChangedNotification;
                interop.DocumentTransparencyChangedNotification -= OnNotificationFill;

                interop.CurrentSpreadChangedNotification -= OnCurrentSpreadChanged;

                interop.DocumentViewModelChangedNotification -= OnNotificationFillUpdateCommandState;
                interop.DocumentSectionChangedNotification -= OnNotificationFill;

                notificationViewService.CurrentViewZoomChanged -= OnTransformChanged;
                notificationViewService.CurrentViewScrollChanged -= OnTransformChanged;
                notificationViewService.CurrentViewRotated -= OnTransformChanged;
            }
        }

        /// <summary>
        /// Only committed spread changes are handled. Every thumbnail in both lists is re-flagged,
        /// because the previously current spread must be cleared as well as the new one set.
        /// </summary>
        private void OnCurrentSpreadChanged(object? sender, CurrentSpreadChangedNotificationEventArgs e)
        {
            // Don't care about preview
            if (e.IsPreview)
            {
                return;
            }

            // Current spreads have changed, update the current spread states
            foreach (SpreadThumbnailViewModel spread in Spreads.Concat(MasterSpreads))
            {
                // IsCurrentSpread is asked for each thumbnail, so more than one can be flagged if
                // the base reports several.
                spread.IsCurrentSpread = IsCurrentSpread(spread);
            }

            OnViewPortChanged();
        }

        private void OnTransformChanged(object? sender, EventArgs e)
        {
            OnViewPortChanged();
        }

        /// <summary>
        /// The base runs first, then both lists are searched; a match in either one raises
        /// CurrentViewSpreadChanged.
        /// </summary>
        protected override void OnCurrentViewSpreadChanged()
        {
            base.OnCurrentViewSpreadChanged();
            UpdateCurrentViewSpread(Spreads, false);
            UpdateCurrentViewSpread(MasterSpreads, false);
        }

        /// <summary>
        /// The lists are refilled before the search so that CurrentDocumentChanged reports
        /// thumbnails of the new document.
        /// </summary>
        protected override void OnDocumentChanged()
        {
            base.OnDocumentChanged();

            Fill();

            UpdateCommandState();

            UpdateCurrentViewSpread(Spreads, true);
            UpdateCurrentViewSpread(MasterSpreads, true);
        }

        /// <summary>
        /// The index reported is the position in the list passed in, not the spread's SpreadIndex.
        /// For example, a match in the second entry gives Index 1. Every matching entry raises the
        /// event, and the fields keep the last match. Because Spreads is searched before
        /// MasterSpreads, a master match overwrites a normal-spread match.
        /// </summary>
        private void UpdateCurrentViewSpread(IEnumerable<SpreadThumbnailViewModel> spreadList, bool documentChanged)
        {
            int spreadIndex = 0;

            foreach (var s in spreadList)
            {
                if (IsCurrentViewSpread(s))
                {
                    currentSpread = s;
                    currentSpreadIndex = spreadIndex;

                    if (documentChanged)
                    {
                        CurrentDocumentChanged?.Invoke(this, new CurrentViewSpreadChangedEventArgs { Spread = s, Index = spreadIndex });                        
                    }
                    else
                    {
                        CurrentViewSpreadChanged?.Invoke(this, new CurrentViewSpreadChangedEventArgs { Spread = s, Index = spreadIndex });
                    }                    
                }

                ++spreadIndex;
            }
        }

        /// <summary>
        /// Only these four commands and HasArtboards are re-evaluated here; selection-driven
        /// commands refresh in OnSelectedPagesChanged.
        /// </summary>
        private void UpdateCommandState()
        {
            SectionManagerCommand.RaiseCanExecuteChanged();
            AddPagesCommand.RaiseCanExecuteChanged();
            AddMasterCommand.RaiseCanExecuteChanged();
            AddMasterAtEndCommand.RaiseCanExecuteChanged();
            OnPropertyChanged("HasArtboards");
        }

        /// <summary>
        /// Masters are refreshed first, then normal spreads, with each callback setting selection
        /// and current-spread flags per thumbnail. Only the normal spreads' ratios are gathered.
        /// After sorting, the entry at Count / 2 is taken, which is the upper middle for an even
        /// count. For example, ratios 0.5, 0.7, 1.4 and 2.0 pick 1.4, which is clamped to 1.2. No
        /// spreads leaves 1.0.
        /// </summary>
        protected override void Fill()
        {
            if (!m_isActive)
            {
                return;
            }

            // Refresh the master spreads
            GetSpreadInfo(true, MasterSpreads, model => 
            {
                // Masters are selected as a whole: AllPages when they match selectedMasterIndex,
                // otherwise 0.
                model.Selected = selectedMasterIndex.HasValue && model.SpreadIndex == selectedMasterIndex.Value ? HitZone.AllPages : 0;
                model.IsCurrentSpread = IsCurrentSpread(model);
            });

            // The capacity comes from the count before GetSpreadInfo refreshes Spreads; the list
            // still grows if more spreads arrive.
            var ratios = new List<double>(Spreads.Count);

            // Refresh the normal spreads
            GetSpreadInfo(false, Spreads, model =>
            {
                model.Selected = CalculateSelection(model);
                model.IsCurrentSpread = IsCurrentSpread(model);
                ratios.Add(model.Ratio);
            });

            // And calculate the common ratio between all the spreads
            ratios.Sort();
            double median = 1.0;
            if (ratios.Count > 0)
            {
                median = ratios[ratios.Count / 2];
            }
            // Clamped to 0.25–1.2 so very wide or very tall spreads cannot make cells extremely
            // short or tall; the setter recomputes ChildSize only when the value changes.
            CellHeightWidthRatio = Math.Max(0.25, Math.Min(1.2, median));
        }

        /// <summary>
        /// Raised through UpdateCommandState, since the view is told of it by name there rather
        /// than by a setter.
        /// </summary>
        public bool HasArtboards => Document != null && Document.HasArtboards;

        public bool IsActive => m_isActive;

        /// <summary>
        /// All command properties are null until PrepareCommands assigns them in the constructor.
        /// </summary>
        public ICommand SetSizeCommand { get; private set; } = null!;

        public DelegateCommand AddPagesCommand { get; private set; } = null!;

        public DelegateCommand AddPagesFromFileCommand { get; private set; } = null!;

        public DelegateCommand DeleteSelectedPagesCommand { get; private set; } = null!;

        public ICommand SpreadPropertiesCommand { get; private set; } = null!;

        public ICommand ViewSelectedSpreadCommand { get; private set; } = null!;

        public DelegateCommand DuplicateSelectedPagesCommand { get; private set; } = null!;

        public ICommand ApplyMasterCommand { get; private set; } = null!;

        public ICommand ApplyMasterToMasterCommand { get; private set; } = null!;

        public ICommand ClearMastersCommand { get; private set; } = null!;

        public ICommand ClearMastersFromMasterCommand { get; private set; } = null!;

        public ICommand SetSpreadNameCommand { get; private set; } = null!;

        public ICommand StartNewSectionCommand { get; set; } = null!;

        public DelegateCommand SectionManagerCommand { get; set; } = null!;

        public DelegateCommand AddMasterCommand { get; set; } = null!;

        public DelegateCommand AddMasterAtEndCommand { get; set; } = null!;

        public DelegateCommand DuplicateSelectedMasterCommand { get; set; } = null!;

        public DelegateCommand DeleteSelectedMasterCommand { get; set; } = null!;

        public ICommand ToggleAutoScrollCommand { get; set; } = null!;

        public ICommand ConvertArtboardsToSpreadsCommand { get; set; } = null!;

        private void PrepareCommands()
        {
            // The parameter is ignored; each execution flips AutoScroll, which persists the new
            // value.
            ToggleAutoScrollCommand = new DelegateCommand(value => AutoScroll = !AutoScroll);

            // Only a size different from the current one is applied; the RowHeight setter saves it
            // to settings and raises change notifications.
            SetSizeCommand = new DelegateCommand<CellSize>(value =>
            {
                if (RowHeight != value)
                {
                    RowHeight = value;
                    CalculateChildSize();
                }
            });

            // Opens the first entry of SelectedPages through the single-argument ShowPage
            // overload, then clears the selection.
            ViewSelectedSpreadCommand = new DelegateCommand(value =>
            {
                if (SelectedPages.Any())
                {
                    ShowPage(SelectedPages.First());
                    ClearPageSelection();
                }
            }, value => SelectedPages.Any());

            // The selection count is compared with the last page index of the last spread. With
            // zero-based indexes, an 8-page document ends at 7, so selecting all 8 shows an error
            // and deletes nothing. Otherwise the selected pages are deleted as one IndexSet.
            DeleteSelectedPagesCommand = new DelegateCommand(value =>
            {
                // Are we deleting the entire document?
                if (SelectedPages.Count > Spreads.Last().PageIndexes.Last())
                {
                    _ = GetService<IUserInterfaceService>().ShowMessage(
                        DeleteAllPages_Title,
                        DeleteAllPages_Description,
                        MessageChoice.Ok,
                        MessageIcon.Error);
                }
                else if (SelectedPages.Any())
                {
                    DeletePages(new IndexSet(SelectedPages));
                    ClearPageSelection();
                }
            }, value => SelectedPages.Any());

            // Sends the SpreadIndex of every normal spread with any part selected, with false
            // marking them as non-master. The data source is disposed when the lambda ends, after
            // the dialog returns.
            SpreadPropertiesCommand = new DelegateCommand(value =>
            {
                using PageSetupDataSource pageSetupData = new(this);
                var selectedPages = Spreads.Where(spread => spread.Selected != HitZone.None).Select(spread =>spread.SpreadIndex).ToList();
                pageSetupData.Initialise(false, selectedPages);
                GetService<IUserInterfaceService>().ShowPageSetupDialog(pageSetupData);
            },
              value => SelectedPages.Any());

            // The new pages go after the highest selected page: selecting pages 3 and 5 gives an
            // InsertIndex of 6. With no selection, they go one past the data source's default
            // index. Nothing is added unless the dialog returns true, after which Commit applies
            // it.
            AddPagesCommand = new DelegateCommand(value =>
            {
                AddPagesDataSource addPagesData = new AddPagesDialogViewModel(this);
                if (SelectedPages.Any())
                {
                    addPagesData.InsertIndex = SelectedPages.Max() + 1;
                }
                else
                {
                    addPagesData.InsertIndex = addPagesData.GetDefaultInsertIndex() + 1;
                }
                addPagesData.Before = false;
                // Document is assumed non-null here, which the can-execute check guards.
                addPagesData.PageCount = Document!.IsFacingPages ? 2 : 1; // Add two pages at a time by default
                addPagesData.InitialiseMaster();
                if (GetService<IUserInterfaceService>().ShowAddPagesDialog(addPagesData))
                {
                    addPagesData.Commit();
                }
            },
              value => Document != null && Document.CanAddPages());

            // A null or empty path from the file dialog counts as a cancel. Otherwise the file's
            // pages are added relative to the current selection.
            AddPagesFromFileCommand = new DelegateCommand(value =>
            {
                // Get the user to select a document to import
                string path = GetService<IUserInterfaceService>().ShowOpenFileDialog(null, FileTypes.Documents, true, "")!;
                if (string.IsNullOrEmpty(path))
                {
                    return;
                }
                AddPagesFromFile(path, new IndexSet(SelectedPages));
            }, value => Document != null && Document.CanAddPages());

            // The selected pages are copied to just after the last of them: selecting pages 2 and
            // 4 places the copies from index 5. The true flag keeps the originals in place.
            DuplicateSelectedPagesCommand = new DelegateCommand(value =>
            {
                if (SelectedPages.Any())
                {
                    // Do a copy-move operation to get the selected selections right after the selection and with selection
                    IndexSet pagesToDuplicate = new(SelectedPages);
                    CopyMovePages(pagesToDuplicate, pagesToDuplicate.LastIndex + 1, true);
                    ClearPageSelection();
                }
            }, value => SelectedPages.Any() && Document!.CanAddPages());

            // The data source starts with the selected pages. Commit and clearing the selection
            // happen only when the dialog returns true, so a cancelled dialog keeps the selection.
            ApplyMasterCommand = new DelegateCommand(value =>
            {
                // Only applicable if there are selected pages and masters available.
                if (SelectedPages.Any())
                {
                    ApplyMasterDataSource applyMaster = new(this);
                    applyMaster.Select(new IndexSet(SelectedPages));

                    // The ApplyMasterDialog requires an ApplyMasterDataSource, so we need to create one and specify the 
                    // currently selected Master index
                    if (new ApplyMasterDialog(applyMaster).ShowDialog() == true)
                    {
                        applyMaster.Commit();
                        ClearPageSelection();
                    }
                }
            },
            value => MasterSpreads.Count > 0 && SelectedPages.Any());

            // Enabled only with at least two masters, since a master needs another master to take
            // from. The selected master is the target, and the dialog starts on master 0.
            ApplyMasterToMasterCommand = new DelegateCommand(value =>
            {
                // Only applicable if there are more spreads available.
                if (selectedMasterIndex.HasValue)
                {
                    ApplyMasterToMasterDataSource applyMaster = new(this);
                    // We're always replacing the current master
                    applyMaster.TargetMasterIndex = selectedMasterIndex.Value;
                    applyMaster.SelectedMasterIndex = 0;

                    // The ApplyMasterDialog requires an ApplyMasterDataSource, so we need to create one and specify the 
                    // currently selected Master index
                    if (new ApplyMasterToMasterDialog(applyMaster).ShowDialog() == true)
                    {
                        applyMaster.Commit();
                        // Clear the selected pages since changes may have happened since they were set.
                        ClearPageSelection();
                    }
                }
            },
            value => MasterSpreads.Count > 1);

            // Can-execute builds a new IndexSet from the selection on every evaluation and enables
            // only when some selected page has a master.
            ClearMastersCommand = new DelegateCommand(value =>
            {
                IndexSet pagesToClear = new(SelectedPages);
                ClearMasters(pagesToClear);
                ClearPageSelection();
            },
            value => AnyHaveMasters(new IndexSet(SelectedPages)));

            // Always enabled. With no selected master it only clears the page selection.
            ClearMastersFromMasterCommand = new DelegateCommand(value =>
            {
                if (selectedMasterIndex.HasValue)
                {
                    ClearMasterMasters(Enumerable.Repeat(selectedMasterIndex.Value, 1));
                }
                ClearPageSelection();
            }, value => true);

            // Uses whatever EditText holds as the new caption of the pressed spread, whether
            // master or normal.
            SetSpreadNameCommand = new DelegateCommand(value =>
            {
                if (MouseDownSpread != null)
                {
                    SetCaption(MouseDownSpread.SpreadIndex, MouseDownSpread.IsMaster, EditText!);
                }
            },
            value => MouseDownSpread != null);

            // Opens the section manager and adds a section starting at the first selected page;
            // the int page index is cast to uint for that call.
            StartNewSectionCommand = new DelegateCommand(value =>
            {
                if (MouseDownSpread != null && SelectedPages.Count > 0)
                {
                    Application.Current.GetService<PanelService>().ShowSectionManager().DataSource.AddSection((uint)SelectedPages.First());
                }
            },
            value => MouseDownSpread != null && SelectedPages.Count > 0);

            // The section manager always opens. It jumps to the section holding the first selected
            // page only when a spread was pressed and pages are selected.
            SectionManagerCommand = new DelegateCommand(value =>
            {
                // For now deal with just the first selected page (1 selected is most common case)
                SectionManagerDialog manager = Application.Current.GetService<PanelService>().ShowSectionManager();

                if (MouseDownSpread != null && SelectedPages.Count > 0)
                {
                    manager.DataSource.SelectSectionContainingPage((uint)SelectedPages.First());
                }
            },
            value => Document != null);

            // When the pressed spread is a master, the new masters go before it; otherwise
            // PageBefore is -1, the same value AddMasterAtEndCommand uses. The data source is
            // disposed when the lambda exits.
            AddMasterCommand = new DelegateCommand(value =>
            {
                using AddMasterPagesDataSource addPages = Document!.GetAddMasterPagesDataSource();
                addPages.PageBefore = MouseDownSpread != null && MouseDownSpread.IsMaster ? MouseDownSpread.SpreadIndex : -1;
                if (GetService<IUserInterfaceService>().ShowAddMasterPagesDialog(addPages))
                {
                    addPages.Commit();
                }
            },
              value => Document != null && Document.CanAddMasterPages());

            // Same as AddMasterCommand, but PageBefore is always -1, whatever was pressed.
            AddMasterAtEndCommand = new DelegateCommand(value =>
            {
                using AddMasterPagesDataSource addPages = Document!.GetAddMasterPagesDataSource();
                addPages.PageBefore = -1;
                if (GetService<IUserInterfaceService>().ShowAddMasterPagesDialog(addPages))
                {
                    addPages.Commit();
                }
            },
              value => Document != null && Document.CanAddMasterPages());

            // The check repeats the can-execute condition, because MouseDownSpread can change
            // between evaluation and execution.
            DuplicateSelectedMasterCommand = new DelegateCommand(value =>
            {
                if (MouseDownSpread != null && MouseDownSpread.IsMaster)
                {
                    DuplicateSpread(MouseDownSpread.SpreadIndex, MouseDownSpread.IsMaster);
                }
            },
              value => MouseDownSpread != null && MouseDownSpread.IsMaster);

            // The caption is read before deletion for the warning text. Confirmation is asked only
            // when IsMasterUsed reports the master in use; an unused master is deleted at once.
            DeleteSelectedMasterCommand = new DelegateCommand(value =>
            {
                if (MouseDownSpread != null && MouseDownSpread.IsMaster)
                {
                    string caption = MouseDownSpread.Caption;

                    // Only ask for confirmation if the master has been applied to any pages.
                    if (!IsMasterUsed(MouseDownSpread.SpreadIndex) ||
                      GetService<IUserInterfaceService>().ShowMessage(
                        DeleteMasterConfirm_Title,
                        string.Format(DeleteMasterConfirm_Description, caption),
                        MessageChoice.OkCancel,
                        MessageIcon.Warning) == MessageChoice.Ok)
                    {
                        DeleteMasterSpread(MouseDownSpread.SpreadIndex);
                        // Clearing the pressed spread makes its setter re-evaluate every master
                        // menu command, which disables those that need a pressed master.
                        MouseDownSpread = null;
                    }
                }
            },
            value => MouseDownSpread != null && MouseDownSpread.IsMaster);

            // No can-execute is given, so this command is always enabled.
            ConvertArtboardsToSpreadsCommand = new DelegateCommand(value => ConvertArtboardsToSpreads());
        }

        /// <summary>
        /// Caption text edited in the view, read by SetSpreadNameCommand; change notification is
        /// raised only when the text actually differs.
        /// </summary>
        public string? EditText
        {
            get => editText;
            set
            {
                if (editText != value)
                {
                    editText = value;
                    OnPropertyChanged("EditText");
                }
            }
        }

        /// <summary>
        /// Masters, and clicks covering AllPages, open the whole spread. Otherwise a FirstPage hit
        /// opens page 0 of the spread, a LastPage hit opens page 1, and any other zone falls back
        /// to the whole spread. Each flag is tested by masking, so the earlier tests win when
        /// several bits are set.
        /// </summary>
        internal void ShowPage(SpreadThumbnailViewModel mouseDownSpread, HitZone mouseDownZone)
        {
            // We can show the whole spread in the page view for master spreads and if they've double clicked on a normal page entry
            if (mouseDownSpread.IsMaster || ((mouseDownZone & HitZone.AllPages) == HitZone.AllPages))
            {
                ShowSpread(mouseDownSpread.SpreadIndex, mouseDownSpread.IsMaster);
            }
            else if ((mouseDownZone & HitZone.FirstPage) == HitZone.FirstPage)
            {
                ShowPage(mouseDownSpread.SpreadIndex, 0);

            }
            else if ((mouseDownZone & HitZone.LastPage) == HitZone.LastPage)
            {
                ShowPage(mouseDownSpread.SpreadIndex, 1);
            }
            else
            {
                ShowSpread(mouseDownSpread.SpreadIndex, mouseDownSpread.IsMaster);
            }
            // The selection is cleared on every path, after navigating.
            ClearPageSelection();
        }

        /// <summary>
        /// Looks up the thumbnail by SpreadIndex in the master or normal list, as the notification
        /// indicates. Spreads not shown in this panel are ignored. A found thumbnail re-requests
        /// its image through ImageCache and refreshes its tooltip.
        /// </summary>
        private void InteropService_DocumentCacheBitmapChangedNotification(object? sender, DocumentCacheBitmapChangedNotificationEventArgs e)
        {
            // If this applies to a master or spread (and not an artboard) update the appropriate thumbnails
            GetSpreadIndex(e, out int spreadIndex, out bool isMaster);

            // And rebuild the thumbnail if it's one we're showing
            // Can't directly cast from List<SpreadThumbnailViewModel> to IEnumerable<SpreadThumbnailViewModel>
            SpreadThumbnailViewModel? spread = (isMaster ? MasterSpreads : Spreads).FirstOrDefault(s => s.SpreadIndex == spreadIndex);
            if (spread != null)
            {
                spread.RequestThumbnail(ImageCache);
                spread.ToolTip = GetToolTip(spreadIndex, isMaster);
            }
        }

        /// <summary>
        /// The previews of the current document's spreads and masters; another document has its
        /// own.
        /// </summary>
        private SpreadImageCache ImageCache
        {
            get
            {
                // The cache is rebuilt when the document differs from the one it was made for,
                // disposing the old cache first. Document must be non-null at this point.
                if (imageCache == null || imageCache.Document != Document)
                {
                    imageCache?.Dispose();
                    imageCache = new SpreadImageCache(Document!);
                }
                return imageCache;
            }
        }

        /// <summary>
        /// Only the managed cache is released, and only when disposing; the base class disposes its
        /// own state afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                imageCache?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Description changes that do not refer to a spread are ignored; the rest trigger a full
        /// Fill.
        /// </summary>
        private void InteropService_DescriptionChangedNotification(object? sender, DescriptionChangedNotificationEventArgs e)
        {
            // If this change relates to a spread update those
            if (RefersToSpread(e))
            {
                OnNotificationFill(sender, e);
            }
        }

        /// <summary>
        /// The flags are read before the assignment because they compare the old value. The new
        /// size is saved to settings and ChildSize is recomputed. ListStyle is announced only when
        /// leaving None or crossing Small: Large to Small raises it, but Medium to Large does not.
        /// </summary>
        public CellSize RowHeight
        {
            get => rowHeight;
            set
            {
                if (rowHeight != value)
                {
                    bool wasNoSet = rowHeight == CellSize.None;
                    bool changedToSmall = value == CellSize.Small;
                    bool changedFromSmall = rowHeight == CellSize.Small;
                    rowHeight = value;

                    ApplicationSettings.PagesPageCellSize = (int)value;

                    OnPropertyChanged("RowHeight");

                    CalculateChildSize();

                    // If we're changing to or from small (or on first assignment / after load), changing to stack mode shows all the controls
                    if (wasNoSet || changedToSmall || changedFromSmall)
                    {
                        OnPropertyChanged("ListStyle");
                    }
                }
            }
        }

        /// <summary>
        /// Set by Fill from the median spread ratio; each change recomputes ChildSize.
        /// </summary>
        public double CellHeightWidthRatio
        {
            get => cellRatio;
            set
            {
                if (cellRatio != value)
                {
                    cellRatio = value;
                    CalculateChildSize();
                }
            }
        }

        /// <summary>
        /// Small cells are 60 wide and Medium cells 140; Large and any other value, including None,
        /// use 200. The 24 added to the height leaves room for the caption and borders below the
        /// thumbnail. For example, Medium at ratio 0.75 gives 140 × 0.75 + 24 = 129, and Small at
        /// 1.2 gives 96.
        /// </summary>
        private void CalculateChildSize()
        {
            //Update the cell size based on the current cell size selection
            double width = 0;
            switch (RowHeight)
            {
                case CellSize.Small:
                    width = 60;
                    break;
                case CellSize.Medium:
                    width = 140;
                    break;
                default:
                    width = 200;
                    break;
            }

            // The height is the width * spreadRatio + some vertical layout stuff - text height and borders
            double height = (width * CellHeightWidthRatio) + 24;

            // Only the height is rounded; widths are already whole numbers.
            ChildSize = new(width, Math.Round(height));
        }

        /// <summary>
        /// Bound by the view as the thumbnail cell size; notifies only on a real change.
        /// </summary>
        public Size ChildSize
        {
            get => cellSize;
            set
            {
                if (cellSize != value)
                {
                    cellSize = value;
                    OnPropertyChanged("ChildSize");
                }
            }
        }

        /// <summary>
        /// The Small size switches the view to a list layout; the RowHeight setter raises the
        /// notification for it.
        /// </summary>
        public bool ListStyle => RowHeight == CellSize.Small;

        public ObservableCollection<MenuItemViewModel> SpreadsContextMenuItems
        {
            get => contextMenuItems;
            set
            {
                if (contextMenuItems != value)
                {
                    contextMenuItems = value;
                    OnPropertyChanged("SpreadsContextMenuItems");
                }
            }
        }

        /// <summary>
        /// Clears and rebuilds the menu each time, so it reflects the selection as it is when
        /// called. Null entries split the menu into groups. Duplicate and Delete appear only with a
        /// selection, with a plural caption that includes the count when more than one page is
        /// selected.
        /// </summary>
        internal void PrepareContextMenu()
        {
            SpreadsContextMenuItems.Clear();
            SpreadsContextMenuItems.Add(new MenuItemViewModel
            {
                Caption = PagesPage_ContextMenu_AddPages,
                Command = AddPagesCommand
            });

            if (SelectedPages.Count == 1)
            {
                SpreadsContextMenuItems.Add(new MenuItemViewModel
                {
                    Caption = PagesPage_ContextMenu_Duplicate,
                    Command = DuplicateSelectedPagesCommand
                });
                SpreadsContextMenuItems.Add(new MenuItemViewModel
                {
                    Caption = PagesPage_ContextMenu_DeletePage,
                    Command = DeleteSelectedPagesCommand
                });
            }
            else if (SelectedPages.Count > 1)
            {
                SpreadsContextMenuItems.Add(new MenuItemViewModel
                {
                    Caption = string.Format(PagesPage_ContextMenu_DuplicatePages, SelectedPages.Count),
                    Command = DuplicateSelectedPagesCommand
                });
                SpreadsContextMenuItems.Add(new MenuItemViewModel
                {
                    Caption = string.Format(PagesPage_ContextMenu_DeletePages, SelectedPages.Count),
                    Command = DeleteSelectedPagesCommand
                });
            }

            SpreadsContextMenuItems.Add(null);
            SpreadsContextMenuItems.Add(new MenuItemViewModel
            {
                Caption = PagesPage_ContextMenu_AddPagesFromFile,
                Command = AddPagesFromFileCommand
            });

            SpreadsContextMenuItems.Add(null);

            SpreadsContextMenuItems.Add(new MenuItemViewModel
            {
                Caption = PagesPage_ContextMenu_ApplyMaster,
                Command = ApplyMasterCommand
            });
            SpreadsContextMenuItems.Add(new MenuItemViewModel
            {
                Caption = PagesPage_ContextMenu_ClearMasters,
                Command = ClearMastersCommand
            });

            SpreadsContextMenuItems.Add(null);

            SpreadsContextMenuItems.Add(new MenuItemViewModel
            {
                Caption = PagesPage_ContextMenu_SpreadProperties,
                Command = SpreadPropertiesCommand
            });
            SpreadsContextMenuItems.Add(new MenuItemViewModel
            {
                Caption = PagesPage_ContextMenu_ShowSpread,
                Command = ViewSelectedSpreadCommand
            });

            SpreadsContextMenuItems.Add(null);

            SpreadsContextMenuItems.Add(new MenuItemViewModel
            {
                Caption = PagesPage_ContextMenu_StartSection,
                Command = StartNewSectionCommand
            });
            // The singular edit-section caption is used when pages are selected, because
            // SectionManagerCommand then jumps to the first selected page's section.
            if (SelectedPages.Count > 0)
            {
                SpreadsContextMenuItems.Add(new MenuItemViewModel
                {
                    Caption = PagesPage_ContextMenu_EditSection,
                    Command = SectionManagerCommand
                });
            }
            else
            {
                SpreadsContextMenuItems.Add(new MenuItemViewModel
                {
                    Caption = PagesPage_ContextMenu_EditSections,
                    Command = SectionManagerCommand
                });
            }
        }

        /// <summary>
        /// Items here must be null or hold a DelegateCommand, because the MouseDownSpread setter
        /// casts each non-null item's command.
        /// </summary>
        public ObservableCollection<MenuItemViewModel> MasterSpreadsContextMenuItems
        {
            get => masterSpreadsContextMenu;
            set
            {
                if (masterSpreadsContextMenu != value)
                {
                    masterSpreadsContextMenu = value;
                    OnPropertyChanged("MasterSpreadsContextMenuItems");
                }
            }
        }

        /// <summary>
        /// The first caption is fixed when the menu is built, so the menu must be rebuilt after
        /// MouseDownSpread changes for Insert and Add to match. The last three commands are created
        /// anew on each rebuild. Can-execute states are refreshed by the MouseDownSpread setter.
        /// </summary>
        internal void PrepareMasterSpreadsContextMenu()
        {
            MasterSpreadsContextMenuItems.Clear();

            // Determine here if we want to Insert or Add master spread - we'll insert if right-clicking over an existing master
            MasterSpreadsContextMenuItems.Add(new MenuItemViewModel
            {
                Caption = MouseDownSpread != null && MouseDownSpread.IsMaster ? PagesPage_ContextMenu_InsertMaster : PagesPage_ContextMenu_AddMaster,
                Command = AddMasterCommand,
            });

            MasterSpreadsContextMenuItems.Add(new MenuItemViewModel
            {
                Caption = PagesPage_ContextMenu_Duplicate,
                Command = DuplicateSelectedMasterCommand
            });

            MasterSpreadsContextMenuItems.Add(new MenuItemViewModel
            {
                Caption = PagesPage_ContextMenu_DeleteMaster,
                Command = DeleteSelectedMasterCommand
            });

            MasterSpreadsContextMenuItems.Add(null);

            MasterSpreadsContextMenuItems.Add(new MenuItemViewModel
            {
                Caption = PagesPage_ContextMenu_ApplyMaster,
                Command = ApplyMasterToMasterCommand
            });
            MasterSpreadsContextMenuItems.Add(new MenuItemViewModel
            {
                Caption = PagesPage_ContextMenu_ClearMasters,
                Command = ClearMastersFromMasterCommand
            });

            MasterSpreadsContextMenuItems.Add(null);

            // Starts the apply dialog on the pressed master, not the page selection; a cancelled
            // dialog leaves everything unchanged.
            MasterSpreadsContextMenuItems.Add(new MenuItemViewModel
            {
                Caption = PagesPage_ContextMenu_ApplyMasterToPages,
                Command = new DelegateCommand(value =>
                {
                    // Only applicable if there are selected pages and masters available.
                    if (MouseDownSpread != null)
                    {
                        ApplyMasterDataSource applyMaster = new(this);
                        applyMaster.SelectedMasterIndex = MouseDownSpread.SpreadIndex;

                        // The ApplyMasterDialog requires an ApplyMasterDataSource, so we need to create one and specify the 
                        // currently selected Master index
                        if (new ApplyMasterDialog(applyMaster).ShowDialog() == true)
                        {
                            applyMaster.Commit();
                        }
                    }
                },
                value => MouseDownSpread != null && MouseDownSpread.IsMaster)
            });

            MasterSpreadsContextMenuItems.Add(null);

            MasterSpreadsContextMenuItems.Add(new MenuItemViewModel
            {
                Caption = PagesPage_ContextMenu_SpreadProperties,
                Command = new DelegateCommand(value =>
                {
                    using PageSetupDataSource pageSetupData = new(this);
                    var selectedPages = Spreads.Where(spread => spread.Selected != HitZone.None).Select(spread => spread.SpreadIndex).ToList();
                    // Passes only the pressed master's index, with true marking it as a master
                    // spread.
                    pageSetupData.Initialise(true, Enumerable.Repeat(MouseDownSpread!.SpreadIndex, 1));
                    GetService<IUserInterfaceService>().ShowPageSetupDialog(pageSetupData);
                },
                value => MouseDownSpread != null && MouseDownSpread.IsMaster)
            });

            MasterSpreadsContextMenuItems.Add(new MenuItemViewModel
            {
                Caption = PagesPage_ContextMenu_ShowSpread,
                Command = new DelegateCommand(value =>
                {
                    if (MouseDownSpread != null)
                    {
                        ShowSpread(MouseDownSpread.SpreadIndex, MouseDownSpread.IsMaster);
                    }
                },
                value => MouseDownSpread != null && MouseDownSpread.IsMaster)
            });
        }

        /// <summary>
        /// Selects a single master by its SpreadIndex and repaints the selection flags on every
        /// master thumbnail.
        /// </summary>
        internal void SelectMaster(SpreadThumbnailViewModel mouseDownSpread)
        {
            selectedMasterIndex = mouseDownSpread.SpreadIndex;
            UpdateMasterSelection();
        }

        /// <summary>
        /// Exactly the master whose SpreadIndex equals selectedMasterIndex gets AllPages; all
        /// others, or all of them when none is selected, get None.
        /// </summary>
        private void UpdateMasterSelection()
        {
            foreach (SpreadThumbnailViewModel spread in MasterSpreads)
            {
                spread.Selected = selectedMasterIndex.HasValue && spread.SpreadIndex == selectedMasterIndex.Value ? HitZone.AllPages : HitZone.None;
            }
        }

        /// <summary>
        /// Clears master selection without touching the normal-page selection.
        /// </summary>
        internal void ClearMasterSelection()
        {
            selectedMasterIndex = null;
            UpdateMasterSelection();
        }

        /// <summary>
        /// Showing masters while their share is 0 restores a 0.3 share so the section is not
        /// invisible. That setter sees MastersVisible already true, so it does not recurse.
        /// </summary>
        public bool MastersVisible
        {
            get => mastersVisible;
            set
            {
                if (mastersVisible != value)
                {
                    mastersVisible = value;
                    if (value && masterProportion == 0)
                    {
                        MasterHeightProportion = 0.3;
                    }
                    OnPropertyChanged("MastersVisible");
                    OnPropertyChanged("MasterSectionHeight");
                }

            }
        }

        /// <summary>
        /// Values are clamped to 0–1, so 1.5 becomes 1. A share of 0 hides the masters section and
        /// any other share shows it. Both section heights are re-announced because they split the
        /// same space.
        /// </summary>
        public double MasterHeightProportion
        {
            get => masterProportion;
            set
            {
                value = Math.Max(0, Math.Min(1, value));
                if (masterProportion != value)
                {
                    masterProportion = value;
                    if (value == 0)
                    {
                        MastersVisible = false;
                    }
                    else
                    {
                        MastersVisible = true;
                    }
                    OnPropertyChanged("MasterSectionHeight");
                    OnPropertyChanged("SpreadSectionHeight");
                }

            }
        }

        /// <summary>
        /// Star sizing splits the space: a share of 0.3 gives masters 0.3* and, with spreads
        /// visible, spreads 0.7*.
        /// </summary>
        public GridLength MasterSectionHeight => new(MastersVisible ? masterProportion : 0, GridUnitType.Star);

        /// <summary>
        /// Showing spreads while masters take the whole height drops the master share to 0.7,
        /// leaving spreads 0.3 of the space.
        /// </summary>
        public bool SpreadsVisible
        {
            get => spreadsVisible;
            set
            {
                if (spreadsVisible != value)
                {
                    spreadsVisible = value;
                    if (value && masterProportion == 1)
                    {
                        MasterHeightProportion = 0.7;
                    }
                    OnPropertyChanged("SpreadsVisible");
                    OnPropertyChanged("SpreadSectionHeight");
                }

            }
        }

        public GridLength SpreadSectionHeight => new(SpreadsVisible ? 1 - masterProportion : 0, GridUnitType.Star);

        /// <summary>
        /// On a real change, every non-null master menu item's command raises CanExecuteChanged,
        /// since those commands depend on the pressed spread. The cast holds because each command
        /// placed in that menu is created as a DelegateCommand.
        /// </summary>
        public SpreadThumbnailViewModel? MouseDownSpread
        {
            get => mouseDownSpread;
            internal set
            {
                if (mouseDownSpread != value)
                {
                    mouseDownSpread = value;
                    foreach (var mi in MasterSpreadsContextMenuItems)
                    {
                        if (mi != null)
                        {
                            ((DelegateCommand)mi.Command).RaiseCanExecuteChanged();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Masters are selected only through selectedMasterIndex and always as a whole spread;
        /// normal spreads use the base rule.
        /// </summary>
        protected override HitZone CalculateSelection(SpreadThumbnailViewModel model)
        {
            if (model.IsMaster)
            {
                if (selectedMasterIndex.HasValue && model.SpreadIndex == selectedMasterIndex.Value)
                {
                    return HitZone.AllPages;
                }
                return HitZone.None;
            }
            return base.CalculateSelection(model);
        }

        /// <summary>
        /// These two commands take DelegateCommand properties so their can-execute state can be
        /// re-raised on each selection change.
        /// </summary>
        protected override void OnSelectedPagesChanged()
        {
            base.OnSelectedPagesChanged();
            DeleteSelectedPagesCommand.RaiseCanExecuteChanged();
            DuplicateSelectedPagesCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// The new value is saved to settings, then CurrentViewSpreadChanged is re-raised with the
        /// last known spread and index so listeners can react to the toggle. Before any spread is
        /// found, those are null and -1.
        /// </summary>
        public bool AutoScroll
        {
            get => autoScroll;
            set
            {
                if (autoScroll != value)
                {
                    autoScroll = value;
                    ApplicationSettings.PagesPageAutoScroll = value;
                    CurrentViewSpreadChanged?.Invoke(this, new CurrentViewSpreadChangedEventArgs { Spread = currentSpread, Index = currentSpreadIndex });
                    OnPropertyChanged("AutoScroll");
                }
            }
        }
      

        /// <summary>
        /// Fetched from the settings service on every access rather than cached, so reads and
        /// writes always go to the service's current settings object.
        /// </summary>
        private Interop.Persona.Settings.ApplicationSettings ApplicationSettings => GetService<ISettingsService>().GetSettings<ApplicationSettings>();        

    }
}
