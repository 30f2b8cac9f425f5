/*
 * Backs an index page: it keeps the insert-index and insert-index-mark commands current and
 * exposes commands that edit a topic tree through dialogs. It also maps the page's rows back to
 * entry models for selection, drag and drop and context menus. While the page is visible it
 * listens to the interop service's selection, document, visibility-option and index-topic
 * notifications, and each handler refreshes enabled state, row data or command state. Commands are
 * built once in the constructor, and dialog commands go through RunDialog, which commits only on a
 * true dialog result. Items holds the ordered rows, kept in step with m_root after each
 * UpdateFilter.
 */
namespace Velmelia.Affinity.UI.Studio.Index
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Input;
    using Velmelia.Affinity;
    using Velmelia.Affinity.Commands;
    using Velmelia.Affinity.Resources;
    using Velmelia.Interop.Persona;
    using Velmelia.Interop.Persona.Data;
    using Velmelia.Interop.Persona.Services;
    using Velmelia.Windows.Data;
    using DelegateCommand = Velmelia.Interop.Persona.Commands.DelegateCommand;
    using Application = Velmelia.Interop.Persona.Application;
    using IServiceProvider = Velmelia.Interop.Persona.Services.IServiceProvider;

    class IndexPageViewModel : IndexPageDataSource
    {
        public IndexPageViewModel(IServiceProvider provider) :
            base(provider)
        {
            // Commands must exist before any notification handler or override calls UpdateState on
            // them, so they are created here rather than lazily.
            PrepareCommands();
        }

        protected override void OnIsVisibleChanged()
        {
            InteropService interopService = GetService<InteropService>();

            // Handlers are attached only while visible and detached on hiding, so a hidden page
            // does no refresh work for document or selection changes.
            if (IsVisible)
            {
                // Subscribe to events
                interopService.NewSelectionNotification += Interop_NewSelectionNotification;
                interopService.NewDocumentNotification += InteropService_NewDocumentNotification;
                interopService.CloseDocumentNotification += InteropService_CloseDocumentNotification;
                interopService.VisibilityOptionsChangedNotification += InteropService_VisibilityOptionsChangedNotification;
                interopService.IndexTopicsChangedNotification += InteropService_IndexTopicsChangedNotification;
            }
            else
            {
                // Unsubscribe from events
                interopService.NewSelectionNotification -= Interop_NewSelectionNotification;
                interopService.NewDocumentNotification -= InteropService_NewDocumentNotification;
                interopService.CloseDocumentNotification -= InteropService_CloseDocumentNotification;
                interopService.VisibilityOptionsChangedNotification -= InteropService_VisibilityOptionsChangedNotification;
                interopService.IndexTopicsChangedNotification -= InteropService_IndexTopicsChangedNotification;
            }

            base.OnIsVisibleChanged();

            // Command state is refreshed only on becoming visible, after the base handler runs,
            // because while hidden the notifications that would have kept it current were not
            // received.
            if (IsVisible)
            {
                // Update commands
                InsertIndexMarkCommand.UpdateState();
                InsertIndexCommand.UpdateState();
            }
        }

        protected override void OnToolChanged()
        {
            base.OnToolChanged();

            // Update commands
            InsertIndexMarkCommand.UpdateState();
            InsertIndexCommand.UpdateState();
        }

        private void InteropService_IndexTopicsChangedNotification(object sender, IndexTopicsChangedNotificationEventArgs e)
        {
            // Rows are refreshed before command state so the commands see the new topic set.
            Refresh();

            // Update commands
            InsertIndexMarkCommand.UpdateState();
            InsertIndexCommand.UpdateState();
        }

        private void InteropService_VisibilityOptionsChangedNotification(object sender, VisibilityOptionsChangedNotificationEventArgs e)
        {
            // Only the index-mark visibility flag is refreshed here; rows and commands are left as
            // they are.
            UpdateIndexMarks();
        }

        private void InteropService_CloseDocumentNotification(object sender, CloseDocumentNotificationEventArgs e)
        {
            UpdateEnabledState();

            // Update commands
            this.InsertIndexMarkCommand.UpdateState();
            this.InsertIndexCommand.UpdateState();
        }

        private void InteropService_NewDocumentNotification(object sender, NewDocumentNotificationEventArgs e)
        {
            UpdateEnabledState();

            // Update commands
            InsertIndexMarkCommand.UpdateState();
            InsertIndexCommand.UpdateState();
        }

        protected override void OnDocumentChanged()
        {
            base.OnDocumentChanged();

            UpdateEnabledState();

            // Update commands
            InsertIndexMarkCommand.UpdateState();
            InsertIndexCommand.UpdateState();
        }

        private void Interop_NewSelectionNotification(object sender, NewSelectionNotificationEventArgs e)
        {
            // Update commands
            InsertIndexMarkCommand.UpdateState();
            InsertIndexCommand.UpdateState();
        }

        /// <summary>
        /// AddTopicCommand's can-execute test reads Document, so it must be re-queried whenever
        /// Document may have changed; IsEnabled is false exactly when Document is null.
        /// </summary>
        private void UpdateEnabledState()
        {
            this.AddTopicCommand.RaiseCanExecuteChanged();
            IsEnabled = Document != null;
        }

        /// <summary>
        /// Availability follows AnySelected and is re-queried through SelectionChanged.
        /// </summary>
        public DelegateCommand DeleteCommand { get; set; }

        public InsertIndexCommand InsertIndexCommand { get; set; }
        public UpdateIndexCommand UpdateIndexCommand{ get; set; }
        public DelegateCommand AddTopicCommand { get; set; }
        public ICommand AddSubTopicCommand { get; set; }
        public ICommand AddCrossReferenceCommand { get; set; }
        public ICommand EditTopicCommand { get; set; }
        public InsertIndexMarkCommand InsertIndexMarkCommand { get; set; }
        public ICommand SetTopicNameCommand { get; set; }
        public ICommand ShowIndexMarksCommand { get; set; }
        public ICommand FindTopicInDocumentCommand { get; set; }
        public ICommand FinishFindCommand { get; set; }
        public ICommand ToggleMarkCommand { get; set; }
        public ICommand SetShowMarksCommand { get; set; }
     
        private void PrepareCommands()
        {
            // Delete receives a list built from the selection at execution time, not a live query
            // over the rows.
            DeleteCommand = new DelegateCommand((object o) =>
            {
                // Do the delete
                Delete(GetSelection());
            },
            (object o) =>
            {
                // Should the delete command be available?
                return AnySelected;
            });

            InsertIndexCommand = new InsertIndexCommand();

            UpdateIndexCommand = new UpdateIndexCommand();

            // Disabled with no document; UpdateEnabledState re-raises its can-execute check on
            // document open, close and change.
            AddTopicCommand = new DelegateCommand((object obj) =>
            {
                using (var model = new AddIndexTopicDialogViewModel(Application.Current))
                {
                    RunDialog(new AddIndexTopicDialog(), model);
                }
            }, (object obj) =>
            {
                return Document != null;
            });

            // The topic parameter must be non-null, since its full name is read before the dialog
            // opens; the new topic's parent is preset to it.
            AddSubTopicCommand = new DelegateCommand<TopicModel>((TopicModel topic) =>
            {
                AddIndexTopicDialogViewModel model = new AddIndexTopicDialogViewModel(Application.Current)
                {
                    ParentTopicName = topic.GetNameWithParents(),
                    SelectedParent = topic
                };

                // The model is disposed after the dialog closes whether or not it was committed.
                using (model)
                {
                    RunDialog(new AddIndexTopicDialog(), model);
                }
            });

            // Editing reuses the add-topic dialog, driven by an edit view model built from the
            // topic.
            EditTopicCommand = new DelegateCommand<TopicModel>((TopicModel topic) =>
            {
                using (var model = new EditIndexTopicDialogViewModel(Application.Current, topic))
                {
                    RunDialog(new AddIndexTopicDialog(), model);
                }
            });

            InsertIndexMarkCommand = new InsertIndexMarkCommand();

            AddCrossReferenceCommand = new DelegateCommand<TopicModel>((TopicModel topic) =>
            {
                using (var model = new AddIndexCrossReferenceDialogViewModel(Application.Current, topic))
                {
                    RunDialog(new AddIndexCrossReferenceDialog(), model);
                }
            });

            // The new name is taken from the topic's own Label, so the label must already hold the
            // edited text when this runs.
            SetTopicNameCommand = new DelegateCommand<TopicModel>((TopicModel topic) =>
            {
                RenameTopic(topic, topic.Label);
            });

            ShowIndexMarksCommand = new ShowIndexMarksCommand();

            // The search is started before FindMode is raised; FinishFindCommand lowers FindMode
            // first and then ends the search, the reverse order.
            FindTopicInDocumentCommand = new DelegateCommand<TopicModel>((TopicModel topic) =>
            {
                BeginFind(topic);
                FindMode = true;
            });

            FinishFindCommand = new DelegateCommand((obj) =>
            {
                FindMode = false;
                EndFind();
            });

            ToggleMarkCommand = new DelegateCommand<FindResultViewModel>((FindResultViewModel result) =>
            {
                ToggleMark(result);
            });

            SetShowMarksCommand = new DelegateCommand<bool>((bool value) =>
            {
                ShowMarks = value;
            });
        }

        /// <summary>
        /// ShowDialog returns a nullable bool; only true commits, while false or null (cancel or
        /// close) leave the model uncommitted.
        /// </summary>
        private static void RunDialog(IndexDialog dialog, IndexTopicDialogViewModel dialogModel)
        {
            dialog.ViewModel = dialogModel;

            var result = dialog.ShowDialog();

            if (result.HasValue && result.Value)
            {
                dialogModel.Commit();
            }
        }

        /// <summary>
        /// Returns a materialised list of every TopicModel reachable from m_root, including m_root
        /// itself if it is one.
        /// </summary>
        private IEnumerable<TopicModel> GetDocumentIndexTopics()
        {
            return GetModelWithChildren(m_root).OfType<TopicModel>().ToList();
        }

        /// <summary>
        /// Pre-order and lazy: root A with children B (child C) and D yields A, B, C, D.
        /// </summary>
        private IEnumerable<EntryModel> GetModelWithChildren(EntryModel root)
        {
            return Enumerable.Repeat(root, 1).Concat(root.Children.SelectMany(c => GetModelWithChildren(c)));
        }

        /// <summary>
        /// Marks are scrolled into view, topics get a new index mark, and any other entry type is
        /// ignored.
        /// </summary>
        internal void DoubleClick(EntryModel item)
        {
            if (item is IndexMarkModel mark)
            {
                BringItemIntoView(mark);
            }
            else if (item is TopicModel topic)
            {
                InsertIndexMark(topic);
            }
        }   

        /// <summary>
        /// CallerMemberName lets callers omit the name; the override only forwards to the base.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
        }

        internal void BeginEdit(EntryModel model)
        {
            Items.BeginEdit(model);
        }

        /// <summary>
        /// PropertyChanged is raised only when a different row collection is assigned.
        /// </summary>
        public EntryRows<IndexEntryTreeNodeViewModel> Items
        {
            get => items;
            set
            {
                if (items != value)
                {
                    items = value;
                    OnPropertyChanged(nameof(Items));
                }
            }
        }

        private void SyncTreeNodes()
        {
            Items.Sync(m_root);
        }

        /// <summary>
        /// A drop onto a non-topic row is redirected upward to the nearest topic row above it.
        /// </summary>
        internal void PreviewDrop(IndexEntryTreeNodeViewModel targetContainer)
        {
            if (targetContainer != null && !(targetContainer.Source is TopicModel))
            {
                // Rows [T0, M1, M2] with target M2 (index 2): index 1 is not a topic, index 0 is,
                // so T0 is highlighted.
                int index = Items.IndexOf(targetContainer);

                // If no topic lies above, the loop stops at row 0 whatever its type; an index of
                // -1 or 0 leaves the target unchanged.
                while (index > 0)
                {
                    index -= 1;

                    targetContainer = items[index];

                    if (targetContainer.Source is TopicModel)
                    {
                        break;
                    }
                }
            }

            // At most one row is highlighted at a time; a null target, such as an entry with no
            // visible row, only clears the highlight.
            Items.PreviewDrop(targetContainer);
        }

        internal void ClearPreviewDrop()
        {
            Items.ClearPreviewDrop();
        }

        /// <summary>
        /// GetContainerForModel may yield null for an entry without a row, which then only clears
        /// the highlight.
        /// </summary>
        internal void PreviewDrop(EntryModel target)
        {
            var container = GetContainerForModel(target);

            PreviewDrop(container);
        }

        /// <summary>
        /// The dragged set is the current row selection, not a single entry.
        /// </summary>
        internal void Drop(EntryModel target, bool link)
        {
            Drop(GetSelection(), target, link);
        }

        /// <summary>
        /// Scans every row each time it is read.
        /// </summary>
        bool AnySelected => Items.Any(i => i.Source.IsSelected);

        /// <summary>
        /// ToList fixes the selection so later selection changes do not alter what a caller works
        /// on.
        /// </summary>
        internal IEnumerable<EntryModel> GetSelection()
        {
            return Items.Where(i => i.Source.IsSelected).Select(i => i.Source).ToList();
        }

        /// <summary>
        /// Rows are synced only after the base filter update, so they reflect the new filter.
        /// </summary>
        public override void UpdateFilter()
        {
            base.UpdateFilter();

            SyncTreeNodes();
        }

        internal IndexEntryTreeNodeViewModel GetContainerForModel(EntryModel target)
        {
            return Items.GetContainerForModel(target);
        }

        /// <summary>
        /// Only DeleteCommand depends on selection, so it alone is re-queried here.
        /// </summary>
        internal void SelectionChanged()
        {
            DeleteCommand.RaiseCanExecuteChanged();
        }

        public ObservableCollection<MenuItemViewModel> ContextMenuItems
        {
            get => contextMenuItems;
            set
            {
                if (contextMenuItems != value)
                {
                    contextMenuItems = value;
                    OnPropertyChanged(nameof(ContextMenuItems));
                }
            }
        }

        /// <summary>
        /// Rebuilds the shared menu list in place; returns false after adding topic items and true
        /// for any other entry, whose menu stays empty.
        /// </summary>
        internal bool PrepareContextMenu(EntryModel entryModel)
        {
            contextMenuItems.Clear();

            if (entryModel is TopicModel topic)
            {
                // All four items share this one Clone() result as their command parameter, made
                // once per menu opening.
                var topicClone = topic.Clone();

                contextMenuItems.Add(new MenuItemViewModel
                {
                    Caption = StringTable.IndexPage_TopicMenu_EditTopic,
                    Command = EditTopicCommand,
                    CommandParameter = topicClone
                });

                contextMenuItems.Add(new MenuItemViewModel
                {
                    Caption = StringTable.IndexPage_TopicMenu_AddSubTopic,
                    Command = AddSubTopicCommand,
                    CommandParameter = topicClone
                });

                contextMenuItems.Add(new MenuItemViewModel
                {
                    Caption = StringTable.IndexPage_TopicMenu_AddCrossReference,
                    Command = AddCrossReferenceCommand,
                    CommandParameter = topicClone
                });

                contextMenuItems.Add(new MenuItemViewModel
                {
                    Caption = StringTable.IndexPage_TopicMenu_FindInDocument,
                    Command = FindTopicInDocumentCommand,
                    CommandParameter = topicClone
                });

                return false;
            }

            return true;
        }

        public bool IsEnabled
        {
            get => isEnabled;
            set
            {
                if (isEnabled != value)
                {
                    isEnabled = value;
                    OnPropertyChanged(nameof(IsEnabled));
                }
            }
        }

        public bool FindMode
        {
            get => findMode;
            set
            {
                if (findMode != value)
                {
                    findMode = value;
                    OnPropertyChanged(nameof(FindMode));
                }
            }
        }

        public bool ShowingIndexMarks
        {
            get => showingIndexMarks;
            set
            {
                if (showingIndexMarks != value)
                {
                    showingIndexMarks = value;
                    OnPropertyChanged(nameof(ShowingIndexMarks));
                }
            }
        }

        /// <summary>
        /// With no current view the previous ShowingIndexMarks value is kept.
        /// </summary>
        private void UpdateIndexMarks()
        {
            IDocumentView view = Velmelia.Interop.Persona.Application.GetCurrentView();

            if (view == null)
            {
                return;
            }

            // Mirrors the view's render setting; the setter raises PropertyChanged only when the
            // value differs.
            ShowingIndexMarks = view.RenderControl.ShowIndexMarks;
        }

        bool isEnabled;
        bool findMode;
        bool showingIndexMarks;
        /// <summary>
        /// Created eagerly so Items and the context menu list are non-null before anything assigns
        /// them.
        /// </summary>
        private EntryRows<IndexEntryTreeNodeViewModel> items = new EntryRows<IndexEntryTreeNodeViewModel>();
        private ObservableCollection<MenuItemViewModel> contextMenuItems = new ObservableCollection<MenuItemViewModel>();
    }
}
