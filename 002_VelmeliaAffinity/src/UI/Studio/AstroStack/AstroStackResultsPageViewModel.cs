/*
 * Shows the current astro-stack tool's stacked images as a virtualized list of AstroStackItem
 * rows. The base collection gets its row count from GetCount and each row from CreateItem, both
 * reading AstroStackDataSource. On a tool or parameter change, UpdateFromTool clears the
 * collection and resets the selection to the tool's current stacked image. Selections arrive
 * through SelectionChangedCommand, and the remove, visibility, rename and colour-map commands then
 * act on that selection.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Microsoft.Win32;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using DelegateCommand = Velmelia.Interop.Persona.Commands.DelegateCommand;
using Velmelia.Affinity.Resources;

namespace Velmelia.Affinity.UI.Studio.AstroStack
{
    public class AstroStackResultsPageViewModel : VirtualizedCollection<AstroStackItem>, INotifyPropertyChanged
    {
        /// <summary>
        /// Indices of the selected rows. CreateItem and UpdateSelectionFromUI read it, and
        /// CanRemoveImages depends on it being non-empty.
        /// </summary>
        private IndexSet m_selectedFiles = new IndexSet();

        public DelegateCommand RemoveImagesCommand { get; private set; }
        public DelegateCommand ToggleIsVisibleCommand { get; private set; }
        public DelegateCommand EditTitleCommand { get; private set; }
        public DelegateCommand SelectionChangedCommand { get; private set; }
        public DelegateCommand CreateColourMappedImageCommand { get; private set; }

        public AstroStackResultsPageViewModel()
        {
            ToggleIsVisibleCommand = new DelegateCommand(OnToggleIsVisibleCommand);
            EditTitleCommand = new DelegateCommand(OnEditTitleCommand);
            SelectionChangedCommand = new DelegateCommand(OnSelectionChanged);

            RemoveImagesCommand = new DelegateCommand(OnRemoveImages, CanRemoveImages);
            CreateColourMappedImageCommand = new DelegateCommand(OnCreateColourMappedImage, CanCreateColourMappedImage);
        }

        /// <summary>
        /// Installing subscribes and reloads at once; calls should alternate true and false so
        /// handlers are not attached twice.
        /// </summary>
        public void InstallNotifications(bool install)
        {
            Velmelia.Interop.Persona.Services.InteropService interopSvc = Application.Current.GetService<Velmelia.Interop.Persona.Services.InteropService>();
            Velmelia.Interop.Persona.Services.INotificationService notifySvc = Application.Current.GetService<Velmelia.Interop.Persona.Services.INotificationService>();

            if (install)
            {
                interopSvc.ToolParametersChangedNotification += Isvc_ToolParametersChangedNotification;
                notifySvc.CurrentViewToolChanged += InotSvc_CurrentViewToolChanged;
                UpdateFromTool();
            }
            else
            {
                interopSvc.ToolParametersChangedNotification -= Isvc_ToolParametersChangedNotification;
                notifySvc.CurrentViewToolChanged -= InotSvc_CurrentViewToolChanged;
            }
        }

        private void InotSvc_CurrentViewToolChanged(object sender, DocumentViewEventArgs e)
        {
            UpdateFromTool();
        }

        private void Isvc_ToolParametersChangedNotification(object sender, ToolParametersChangedNotificationEventArgs e)
        {
            UpdateFromTool();
        }

        private IDocumentView GetCurrentView()
        {
            IDocumentViewService docViewSvc = Application.Current.GetService<IDocumentViewService>();
            if (docViewSvc == null)
                return null;

            return docViewSvc.CurrentView;
        }

        private Tool GetCurrentTool()
        {
            if (GetCurrentView() == null)
                return null;

            return GetCurrentView().Tool;
        }

        /// <summary>
        /// Returns without change when there is no tool. Otherwise the collection is cleared and
        /// both guarded commands are told to recheck. The selection is then reset to the single
        /// index the tool reports as current, which CreateItem uses to mark rows.
        /// </summary>
        private void UpdateFromTool()
        {
            if (GetCurrentTool() == null)
                return;

            Clear();

            RemoveImagesCommand.RaiseCanExecuteChanged();
            CreateColourMappedImageCommand.RaiseCanExecuteChanged();

            m_selectedFiles.Clear();
            m_selectedFiles.AddIndex(AstroStackDataSource.GetCurrentStackedImage(GetCurrentTool()));
        }

        /// <summary>
        /// The UI's set replaces the selection. A cached row shows as selected only while the
        /// tool's show-stacked-image flag is true. With rows 2 and 5 selected, the count is 2 and
        /// the current image is unchanged; selecting only 5 makes 5 current.
        /// </summary>
        private void UpdateSelectionFromUI(IndexSet indexSet)
        {
            m_selectedFiles = indexSet;

            foreach (var x in itemCache.Values)
            {
                x.IsSelected = AstroStackDataSource.GetShowStackedImage(GetCurrentTool()) && indexSet.Contains(x.Index);
            }

            RemoveImagesCommand.RaiseCanExecuteChanged();

            if (m_selectedFiles.Count == 1)
            {
                AstroStackDataSource.SetCurrentStackedImage(GetCurrentTool(), m_selectedFiles.FirstIndex);
            }
        }

        #region Commands

        /// <summary>
        /// Asks for Yes or No first. On Yes, stackedIndices is built before the selection is
        /// cleared. The index returned by the removal becomes the tool's current stacked image.
        /// </summary>
        public void OnRemoveImages(object parameter)
        {
            if (m_selectedFiles != null && m_selectedFiles.Count > 0)
            {
                var notificationService = Application.Current.GetService<IUserInterfaceService>();
                var result = notificationService.ShowMessage(Velmelia.Affinity.Resources.AstroStack.Workspace_Title, Velmelia.Affinity.Resources.AstroStack.ResultsPage_RemoveImages_Message, (MessageChoice)(MessageChoice.Yes | MessageChoice.No), (MessageIcon)(MessageIcon.MB_USERICON | MessageIcon.MB_ICONQUESTION));

                if (result == MessageChoice.Yes)
                {
                    IndexSet stackedIndices = new IndexSet(m_selectedFiles);

                    //deselect as removing one item renumbers the index of them all:
                    m_selectedFiles.Clear();

                    int stackedIndex = AstroStackDataSource.RemoveStackedImages(GetCurrentTool(), stackedIndices);

                    AstroStackDataSource.SetCurrentStackedImage(GetCurrentTool(), stackedIndex);
                }
            }
        }

        public bool CanRemoveImages(object parameter)
        {
            return m_selectedFiles != null && m_selectedFiles.Count > 0;
        }

        /// <summary>
        /// The parameter is the toggled row, and its IsVisible holds the new state. If that row is
        /// selected, the state applies to the whole selection; otherwise it applies only to a set
        /// built from that row's index.
        /// </summary>
        public void OnToggleIsVisibleCommand(object parameter)
        {
            var indices = (AstroStackItem)parameter;
            AstroStackDataSource.SetStackedImagesVisible(GetCurrentTool(), indices.IsSelected ? m_selectedFiles : new IndexSet(indices.Index, 1), indices.IsVisible);
        }

        /// <summary>
        /// Sends the row's edited title to the tool under the row's index.
        /// </summary>
        public void OnEditTitleCommand(object parameter)
        {
            var stackBin = (AstroStackItem)parameter;
            AstroStackDataSource.SetStackedImageName(GetCurrentTool(), stackBin.Index, stackBin.Title);
        }

        public void OnSelectionChanged(object parameter)
        {
            var indexSet = (IndexSet)parameter;
            UpdateSelectionFromUI(indexSet);
        }

        public void OnCreateColourMappedImage(object parameter)
        {
            AstroStackDataSource.CreateColourMappedImage(GetCurrentTool());
        }

        public bool CanCreateColourMappedImage(object parameter)
        {
            return AstroStackDataSource.CanCreateColourMappedImage(GetCurrentTool());
        }

        #endregion

        /// <summary>
        /// Builds a row from the tool's name, visibility, colour map type and colour-mapped flag
        /// for this index. The row is marked selected only if stacked images are shown and the
        /// index is in m_selectedFiles.
        /// </summary>
        protected override AstroStackItem CreateItem(int index)
        {
            var name = AstroStackDataSource.GetStackedImageName(GetCurrentTool(), index);

            return new AstroStackItem(name, index, true, AstroStackDataSource.GetIsStackedImageVisible(GetCurrentTool(), index), AstroStackDataSource.GetShowStackedImage(GetCurrentTool()) && m_selectedFiles.Contains(index), AstroStackDataSource.GetColourMapType(GetCurrentTool(), index), AstroStackDataSource.GetStackedLayerIsColourMapped(GetCurrentTool(), index));
        }

        /// <summary>
        /// The stacked image count reported for the current tool sets the length of the virtualized
        /// list.
        /// </summary>
        protected override int GetCount()
        {
            return AstroStackDataSource.GetStackedImageCount(GetCurrentTool());
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
