/*
 * Presents the current document view's tool's astro-stack file groups and the files in the
 * selected group as a virtualized list, whose items are built on demand from AstroStackDataSource.
 * InstallNotifications subscribes to tool-parameter and current-view-tool changes. Each
 * notification runs UpdateFromTool, which rebuilds the groups and labels, clears the file list and
 * re-reads the light fraction. Commands and property setters write the user's choices back to the
 * tool, often followed by SetCurrentFile for the chosen group, image type and file index. The
 * selected group index, image type and selected file indices are shared state that CreateItem and
 * GetCount read. SelLock stops selection handlers from writing back while the lists are being
 * replaced.
 */
using Microsoft.Win32;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Units;
using DelegateCommand = Velmelia.Interop.Persona.Commands.DelegateCommand;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Velmelia.Affinity.UI.Studio.AstroStack
{

    public class AstroStackFilesPageViewModel : VirtualizedCollection<AstroStackItem>, INotifyPropertyChanged
    {
        /// <summary>
        /// Either notification can mean the tool's groups, files or settings no longer match what
        /// is shown, so both resync the whole page; the handler below does the same.
        /// </summary>
        private void InotSvc_CurrentViewToolChanged(object sender, DocumentViewEventArgs e)
        {
            UpdateFromTool();
        }

        private void Isvc_ToolParametersChangedNotification(object sender, ToolParametersChangedNotificationEventArgs e)
        {
            UpdateFromTool();
        }

        /// <summary>
        /// Returns null when no document view service is registered, so callers treat a null view
        /// as nothing to show.
        /// </summary>
        private IDocumentView GetCurrentView()
        {
            IDocumentViewService docService = Application.Current.GetService<IDocumentViewService>();

            if (docService == null)
            {
                return null;
            }

            return docService.CurrentView;
        }

        /// <summary>
        /// Yields null whenever GetCurrentView does; UpdateFromTool relies on that null to skip
        /// refreshing.
        /// </summary>
        private Tool GetCurrentTool()
        {
            if (GetCurrentView() == null)
            {
                return null;
            }

            return GetCurrentView().Tool;
        }

        /// <summary>
        /// Calls must alternate true and false. Installing twice adds each handler a second time,
        /// and every notification would then refresh twice. Installing also refreshes at once so
        /// the page is current as soon as it listens; removing leaves the last shown state in
        /// place.
        /// </summary>
        public void InstallNotifications(bool install)
        {
            var interopService = Application.Current.GetService<InteropService>();

            INotificationService notService = Application.Current.GetService<INotificationService>();

            if (install)
            {
                interopService.ToolParametersChangedNotification += Isvc_ToolParametersChangedNotification;
                notService.CurrentViewToolChanged += InotSvc_CurrentViewToolChanged;

                UpdateFromTool();
            }
            else
            {
                interopService.ToolParametersChangedNotification -= Isvc_ToolParametersChangedNotification;
                notService.CurrentViewToolChanged -= InotSvc_CurrentViewToolChanged;
            }
        }

        public AstroStackFilesPageViewModel()
        {
            // AddFileGroup, RemoveFileGroup, AddFiles, RemoveFiles and CopyFiles get a can-execute
            // delegate; the other commands are built without one.
            AddFileGroupCommand = new DelegateCommand(OnAddFileGroup, CanAddFileGroup);
            RemoveFileGroupCommand = new DelegateCommand(OnRemoveFileGroup, CanRemoveFileGroup);
            AddFilesCommand = new DelegateCommand(OnAddFiles, CanAddFiles);
            RemoveFilesCommand = new DelegateCommand(OnRemoveFiles, CanRemoveFiles);
            ToggleIsEnabledCommand = new DelegateCommand(OnToggleIsEnabledCommand);
            SelectionChangedCommand = new DelegateCommand(OnSelectionChanged);
            AddFileGroupLabelCommand = new DelegateCommand(OnAddFileGroupLabel);
            CopyFilesCommand = new DelegateCommand(OnCopyFiles, CanCopyFiles);
        }

        private void UpdateFromTool()
        {
            // With no tool the previous lists stay as they are. The order below matters: groups
            // are rebuilt first, so SelectedFileGroupIndex is clamped before labels and files are
            // read for it.
            if (GetCurrentTool() == null)
            {
                return;
            }

            // Populate the list of file groups
            PopulateFileGroups();

            // Get the list of labels for file groups
            PopulateFileGroupLabels(false);

            // Get the files that are not in groups
            PopulateFiles();

            // Group and file counts may have changed, so the commands whose can-execute depends on
            // them are asked to re-query.
            RemoveFileGroupCommand.RaiseCanExecuteChanged();
            RemoveFilesCommand.RaiseCanExecuteChanged();
            CopyFilesCommand.RaiseCanExecuteChanged();

            // Assigned to the field rather than BestLight, so the value just read is not sent
            // straight back through SetFractionOfLightsToKeep.
            m_bestLight = AstroStackDataSource.GetFractionOfLightsToKeep(GetCurrentTool());
            OnPropertyChanged("BestLight");
        }

        /// <summary>
        /// Stores the UI's selection and mirrors it onto the cached items. While the tool shows the
        /// stacked image, every item is shown unselected.
        /// </summary>
        private void UpdateSelectionFromUI(IndexSet indexSet)
        {
            m_selectedFiles = indexSet;

            foreach (var file in itemCache.Values)
            {
                file.IsSelected = !AstroStackDataSource.GetShowStackedImage(GetCurrentTool()) && indexSet.Contains(file.Index);
            }

            RemoveFilesCommand.RaiseCanExecuteChanged();

            // Only a single-file selection changes the tool's current file; with none or several
            // selected, the current file is left as it was.
            if (m_selectedFiles.Count == 1)
            {
                AstroStackDataSource.SetCurrentFile(GetCurrentTool(), m_selectedFileGroupIndex, m_selectedFileType, m_selectedFiles.FirstIndex);
            }
        }

        /// <summary>
        /// Replaces the group list with one item per group, labelled from 1 (ii 0 gives "1"), and
        /// then clamps the remembered selection into range. A negative count from the data source
        /// leaves the list and selection untouched.
        /// </summary>
        private void PopulateFileGroups()
        {
            // Get the current number of file groups
            int numFileGroups = AstroStackDataSource.GetFileGroupCount(GetCurrentTool());

            // Create underlying data for the collection
            var fileGroups = new List<AstroStackItem>();
            if (numFileGroups >= 0)
            {
                for (int ii = 0; ii < numFileGroups; ii++)
                {
                    fileGroups.Add(new AstroStackItem((ii + 1).ToString(), ii, true));
                }

                // Captured before the swap, so the old choice survives a refresh whenever it is
                // still in range.
                int prevSelectedFileGroupIndex = SelectedFileGroupIndex;

                // Update the collection
                using (new SelectionLockScope(this))
                {
                    // SelLock is held during the swap, so a SelectedFileGroupIndex set arriving
                    // meanwhile skips OnSelectedFileGroupChanged and does not reset the file type
                    // or the current file.
                    m_fileGroups = fileGroups;
                    OnPropertyChanged(nameof(FileGroups));
                }

                // Update choice if out of bounds
                if (prevSelectedFileGroupIndex >= numFileGroups)
                {
                    // Example: with 3 groups and a previous index of 5 the index becomes 2; with 0
                    // groups it becomes -1 here and is then raised to 0.
                    prevSelectedFileGroupIndex = numFileGroups - 1;
                }

                // If value is still negative, it becomes zero
                if (prevSelectedFileGroupIndex < 0)
                {
                    prevSelectedFileGroupIndex = 0;
                }

                // Set new value
                m_selectedFileGroupIndex = prevSelectedFileGroupIndex;
                // The field was assigned directly, bypassing the setter, so a refresh never
                // triggers OnSelectedFileGroupChanged.
                OnPropertyChanged(nameof(SelectedFileGroupIndex));
            }
        }

        /// <summary>
        /// Reloads the label choices. With setNewLabel, the last label in the refreshed list is
        /// assigned to the selected group; otherwise the group's stored label is read back for
        /// display.
        /// </summary>
        private void PopulateFileGroupLabels(bool setNewLabel)
        {
            // Get the underlying data for the labels
            var fileGroupLabels = new List<string>();
            AstroStackDataSource.GetAvailableFileGroupLabels(GetCurrentTool(), fileGroupLabels);

            // Update the collection
            using (new SelectionLockScope(this))
            {
                // As in PopulateFileGroups, the lock keeps a label set during the swap from being
                // written to the tool.
                m_fileGroupLabels = fileGroupLabels;
                OnPropertyChanged(nameof(FileGroupLabels));
            }

            if (setNewLabel)
            {
                // Last throws on an empty list, so this path relies on the data source having
                // returned at least one label.
                m_selectedFileGroupLabel = m_fileGroupLabels.Last();

                AstroStackDataSource.SetFileGroupLabel(GetCurrentTool(), m_selectedFileGroupIndex, m_selectedFileGroupLabel);
            }
            else
            {
                m_selectedFileGroupLabel = AstroStackDataSource.GetFileGroupLabel(GetCurrentTool(), SelectedFileGroupIndex);
            }

            OnPropertyChanged(nameof(SelectedFileGroupLabel));
        }

        /// <summary>
        /// Clears the inherited collection; item contents come from CreateItem and GetCount, which
        /// read the current group, type and selection.
        /// </summary>
        private void PopulateFiles()
        {
            // Dump current collection
            Clear();
        }

        /// <summary>
        /// Appends a group and selects it. For example, with 2 groups the count becomes 3 and index
        /// 2 is chosen. The setter resets the type only when the index changes, so the explicit
        /// reset and SetCurrentFile below also cover an unchanged index.
        /// </summary>
        public void OnAddFileGroup(object parameter)
        {
            AstroStackDataSource.AddFileGroup(GetCurrentTool());

            SelectedFileGroupIndex = AstroStackDataSource.GetFileGroupCount(GetCurrentTool()) - 1;

            m_selectedFileType = AstroStackImageType.RawLight;
            OnPropertyChanged(nameof(SelectedFileType));

            AstroStackDataSource.SetCurrentFile(GetCurrentTool(), SelectedFileGroupIndex, m_selectedFileType, 0);
        }

        public bool CanAddFileGroup(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Removes the selected group and keeps the index in range. Removing index 2 of 3 leaves 2
        /// groups and moves the selection to 1. Removing the only group gives -1, and no current
        /// file is set.
        /// </summary>
        public void OnRemoveFileGroup(object parameter)
        {
            AstroStackDataSource.RemoveFileGroup(GetCurrentTool(), m_selectedFileGroupIndex);

            int numGroups = AstroStackDataSource.GetFileGroupCount(GetCurrentTool());

            if (m_selectedFileGroupIndex >= numGroups)
            {
                m_selectedFileGroupIndex = numGroups - 1;
            }

            OnPropertyChanged(nameof(SelectedFileGroupIndex));

            m_selectedFileType = AstroStackImageType.RawLight;
            OnPropertyChanged(nameof(SelectedFileType));

            if (m_selectedFileGroupIndex >= 0)
            {
                AstroStackDataSource.SetCurrentFile(GetCurrentTool(), m_selectedFileGroupIndex, m_selectedFileType, 0);
            }
        }

        public bool CanRemoveFileGroup(object parameter)
        {
            return m_fileGroups != null && m_fileGroups.Count > 0 && m_selectedFileGroupIndex != -1;
        }

        /// <summary>
        /// Offers raster, raw and FITS types with multiple selection. The chosen files go into the
        /// selected group under the selected image type, and nothing is added when no group is
        /// selected (index below 0).
        /// </summary>
        public void OnAddFiles(object parameter)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();

            List<string> filters = FileTypes.GetRasterAndRaw(true);

            filters.AddRange(FileTypes.FITS);

            openFileDialog.Filter = FileTypes.GetFilterText(filters);
            openFileDialog.Multiselect = true;

            // ShowDialog returns a nullable bool, so only an explicit true counts as confirmation.
            // Passing the main window as owner makes the dialog modal to it.
            if (openFileDialog.ShowDialog(((System.Windows.Application)Application.Current).MainWindow) == true)
            {
                if (m_selectedFileGroupIndex >= 0)
                {
                    var stringList = new List<string>();

                    foreach (var file in openFileDialog.FileNames)
                    {
                        stringList.Add(file);
                    }

                    AstroStackDataSource.AddFiles(GetCurrentTool(), m_selectedFileGroupIndex, m_selectedFileType, stringList);
                }
            }
        }

        public bool CanAddFiles(object parameter)
        {
            return true;
        }

        public void OnRemoveFiles(object parameter)
        {
            if (m_selectedFiles != null && m_selectedFiles.Count > 0)
            {
                // RemoveFiles returns the index that is then made the current file, provided a
                // group is selected.
                int newId = AstroStackDataSource.RemoveFiles(GetCurrentTool(), m_selectedFileGroupIndex, m_selectedFileType, m_selectedFiles);

                if (m_selectedFileGroupIndex >= 0)
                {
                    AstroStackDataSource.SetCurrentFile(GetCurrentTool(), m_selectedFileGroupIndex, m_selectedFileType, newId);
                }
            }
        }

        public bool CanRemoveFiles(object parameter)
        {
            return m_selectedFiles != null && m_selectedFiles.Count > 0;
        }

        public void OnToggleIsEnabledCommand(object parameter)
        {
            // The parameter must be an AstroStackItem. If that item is part of the selection, its
            // IsEnabled state is applied to every selected file; otherwise it is applied only to
            // an IndexSet built from its own index.
            AstroStackItem i = (AstroStackItem)parameter;

            AstroStackDataSource.SetFilesEnabled(GetCurrentTool(), m_selectedFileGroupIndex, m_selectedFileType, (i.IsSelected) ? m_selectedFiles : new IndexSet(i.Index, 1), i.IsEnabled);
        }

        public void OnSelectionChanged(object parameter)
        {
            // The parameter must be an IndexSet; any other type throws on this cast.
            IndexSet indexSet = (IndexSet)parameter;

            UpdateSelectionFromUI(indexSet);
        }

        /// <summary>
        /// Label counts are compared before and after adding. The list is rebuilt, and its newest
        /// entry assigned to the current group, only when the count changed.
        /// </summary>
        public void OnAddFileGroupLabel(object parameter)
        {
            var oldNumLabels = AstroStackDataSource.GetNumberOfLabels(GetCurrentTool());

            AstroStackDataSource.AddFileGroupLabel(GetCurrentTool());

            var numLabels = AstroStackDataSource.GetNumberOfLabels(GetCurrentTool());

            if (oldNumLabels != numLabels)
            {
                PopulateFileGroupLabels(true);
            }
        }

        public void OnCopyFiles(object parameter)
        {
            AstroStackDataSource.CopyFiles(GetCurrentTool(), m_selectedFileGroupIndex, m_selectedFileType);
        }

        public bool CanCopyFiles(object parameter)
        {
            // Decided entirely by the data source for the current group and type; UpdateFromTool
            // asks for it to be re-queried.
            return AstroStackDataSource.CanCopyFiles(GetCurrentTool(), m_selectedFileGroupIndex, m_selectedFileType);
        }

        private void OnSelectedFileGroupChanged()
        {
            // Skipped while SelLock is held. Otherwise a new group selection always starts at raw
            // lights and makes file 0 current, unless no group is selected (-1).
            if (SelLock > 0)
            {
                return;
            }

            m_selectedFileType = AstroStackImageType.RawLight;
            OnPropertyChanged(nameof(SelectedFileType));

            if (m_selectedFileGroupIndex >= 0)
            {
                AstroStackDataSource.SetCurrentFile(GetCurrentTool(), m_selectedFileGroupIndex, m_selectedFileType, 0);
            }
        }

        private void OnSelectedFileGroupLabelChanged()
        {
            // Writes the chosen label to the selected group, except during a SelLock-guarded list
            // swap.
            if (SelLock > 0)
            {
                return;
            }

            AstroStackDataSource.SetFileGroupLabel(GetCurrentTool(), m_selectedFileGroupIndex, m_selectedFileGroupLabel);
        }

        /// <summary>
        /// Builds one list entry on demand. The name is the file name without folder or extension,
        /// so "light01.fits" becomes "light01". The enabled state comes from the tool, and
        /// selection follows m_selectedFiles unless the stacked image is shown.
        /// </summary>
        protected override AstroStackItem CreateItem(int index)
        {
            string fileName = System.IO.Path.GetFileNameWithoutExtension(AstroStackDataSource.GetFilePath(GetCurrentTool(), SelectedFileGroupIndex, m_selectedFileType, index));

            return new AstroStackItem(fileName, index, AstroStackDataSource.GetFileEnabled(GetCurrentTool(), SelectedFileGroupIndex, m_selectedFileType, index), true,
                                      !AstroStackDataSource.GetShowStackedImage(GetCurrentTool()) && m_selectedFiles.Contains(index));
        }

        protected override int GetCount()
        {
            // The file count for the selected group and image type sets the virtual list's length.
            return AstroStackDataSource.GetFileCount(GetCurrentTool(), SelectedFileGroupIndex, m_selectedFileType);
        }

        public UnitValue BestLight
        {
            get { return m_bestLight; }
            set
            {
                // Equal values are ignored; a new fraction goes to the tool before bindings are
                // notified.
                if (m_bestLight != value)
                {
                    m_bestLight = value;
                    AstroStackDataSource.SetFractionOfLightsToKeep(GetCurrentTool(), value, false);
                    OnPropertyChanged(nameof(BestLight));
                }
            }
        }

        public IndexSet SelectedFiles
        {
            get { return m_selectedFiles; }
            set
            {
                // Replaces the stored selection only; UpdateSelectionFromUI is the path that also
                // updates items and the tool.
                if (m_selectedFiles != value)
                {
                    m_selectedFiles = value;
                    OnPropertyChanged(nameof(SelectedFiles));
                }
            }
        }

        public int SelectedFileGroupIndex
        {
            get { return m_selectedFileGroupIndex; }
            set
            {
                // Only a real change notifies and runs OnSelectedFileGroupChanged, which resets
                // the image type and the current file.
                if (m_selectedFileGroupIndex != value)
                {
                    m_selectedFileGroupIndex = value;
                    OnPropertyChanged(nameof(SelectedFileGroupIndex));

                    OnSelectedFileGroupChanged();
                }
            }
        }

        public string SelectedFileGroupLabel
        {
            get { return m_selectedFileGroupLabel; }
            set
            {
                if (m_selectedFileGroupLabel != value)
                {
                    m_selectedFileGroupLabel = value;
                    OnPropertyChanged(nameof(SelectedFileGroupLabel));

                    OnSelectedFileGroupLabelChanged();
                }
            }
        }

        public AstroStackImageType SelectedFileType
        {
            get { return m_selectedFileType; }
            set
            {
                // Switching image type makes index 0 of the new type the current file in the
                // selected group.
                if (m_selectedFileType != value)
                {
                    m_selectedFileType = value;
                    OnPropertyChanged(nameof(SelectedFileType));

                    AstroStackDataSource.SetCurrentFile(GetCurrentTool(), m_selectedFileGroupIndex, m_selectedFileType, 0);
                }
            }
        }

        public List<AstroStackItem> FileGroups
        {
            get { return m_fileGroups; }
            set
            {
                if (m_fileGroups != value)
                {
                    m_fileGroups = value;
                    OnPropertyChanged(nameof(FileGroups));
                }
            }
        }

        public List<string> FileGroupLabels
        {
            get { return m_fileGroupLabels; }
            set
            {
                if (m_fileGroupLabels != value)
                {
                    m_fileGroupLabels = value;
                    OnPropertyChanged(nameof(FileGroupLabels));
                }
            }
        }

        /// <summary>
        /// A nesting counter rather than a flag, so overlapping SelectionLockScope instances
        /// release the lock only when the last one is disposed.
        /// </summary>
        int SelLock { get => m_selLock; set => m_selLock = value; }

        /// <summary>
        /// Meant for using blocks: the constructor increments SelLock and Dispose decrements it, so
        /// the count returns to its previous value even if the block throws.
        /// </summary>
        public class SelectionLockScope : IDisposable
        {
            public SelectionLockScope(AstroStackFilesPageViewModel vm)
            {
                m_vm = vm;
                m_vm.SelLock++;
            }

            public void Dispose()
            {
                m_vm.SelLock--;
            }

            private AstroStackFilesPageViewModel m_vm;
        }

        private UnitValue m_bestLight;
        /// <summary>
        /// Starts empty rather than null, so the Contains call in CreateItem works before any
        /// selection arrives.
        /// </summary>
        private IndexSet m_selectedFiles = new IndexSet();
        /// <summary>
        /// The code treats -1 as no group selected; the field starts at 0.
        /// </summary>
        private int m_selectedFileGroupIndex;
        private string m_selectedFileGroupLabel;
        private AstroStackImageType m_selectedFileType = AstroStackImageType.RawLight;
        private int m_selLock;
        private List<AstroStackItem> m_fileGroups = new List<AstroStackItem>();
        private List<string> m_fileGroupLabels = new List<string>();

        #region AddFileGroupCommand
        public DelegateCommand AddFileGroupCommand { get; private set; }
        #endregion

        #region RemoveFileGroupCommand
        public DelegateCommand RemoveFileGroupCommand { get; private set; }
        #endregion

        #region AddFilesCommand
        public DelegateCommand AddFilesCommand { get; private set; }
        #endregion

        #region RemoveFilesCommand
        public DelegateCommand RemoveFilesCommand { get; private set; }
        #endregion

        #region FileEnabledChanged
        public DelegateCommand ToggleIsEnabledCommand { get; private set; }
        #endregion

        #region SelectedFilesChanged
        public DelegateCommand SelectionChangedCommand { get; private set; }
        #endregion

        #region AddFileGroupLabelCommand
        public DelegateCommand AddFileGroupLabelCommand { get; private set; }
        #endregion

        #region CopyFilesCommand
        public DelegateCommand CopyFilesCommand { get; private set; }
        #endregion

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            // With no listeners the event is null, so it is raised only when something is
            // subscribed.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
