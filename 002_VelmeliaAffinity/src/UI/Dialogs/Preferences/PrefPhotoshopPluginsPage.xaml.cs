/*
 * Photoshop plugin preferences. The page keeps its data source only as its DataContext. Once
 * loaded, it shows the default plugins folder, trimmed with PrefColourProfilesPage.TrimToWidth.
 * The page passes its owning window to the data source when adding a folder. The data source edits
 * the directory list in PhotoshopPluginsSettings, tracks the selected index for the Remove
 * command, loads the plugin list lazily, and raises a restart flag after any add or remove.
 */
using Microsoft.Win32;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;
using Velmelia.Windows.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Dialogs.Preferences
{
    /// <summary>
    /// Interaction logic for PrefPhotoshopPluginsPage.xaml
    /// </summary>
    public partial class PhotoshopPluginsPreferencesPage : PreferencesPage
    {
        public PhotoshopPluginsPreferencesPage()
        {
            InitializeComponent();
            DataSource = new PhotoshopPluginsPreferencesPageDataSource();
            Words.Add(Velmelia.Affinity.Resources.StringTable.PhotoshopPluginsPreferencesPage_DefaultPluginsLabel);
            this.Loaded += PhotoshopPluginsPreferencesPage_Loaded;
        }

        private void PhotoshopPluginsPreferencesPage_Loaded(object sender, RoutedEventArgs e)
        {
            // The resource string is a format string whose {0} receives the trimmed folder.
            // Measuring needs the label to be in a visual tree, so this happens on Loaded.
            PhotoshopPluginsFolder.Content = string.Format(Velmelia.Affinity.Resources.StringTable.PhotoshopPluginsPreferencesPage_DefaultPluginsLabel, PrefColourProfilesPage.TrimToWidth(Application.Current.PluginsDirectory, PhotoshopPluginsFolder));
        }

        /// <summary>
        /// There is no backing field; the getter casts DataContext. If DataContext is replaced with
        /// another type, the getter throws.
        /// </summary>
        private PhotoshopPluginsPreferencesPageDataSource DataSource
        {
            get { return (PhotoshopPluginsPreferencesPageDataSource)DataContext; }
            set { DataContext = value; }
        }

        public override bool RequiresRestart()
        {
            return DataSource.RequiresRestart;
        }

        private void AddDirectoryButton_Click(object sender, RoutedEventArgs e)
        {
            // The enclosing Window is looked up at click time and passed on as the folder dialog's
            // owner.
            Window window = this.FindVisualAncestorOfType<Window>();
            DataSource.AddDirectory(window);
        }
    }



    internal class PhotoshopPluginsPreferencesPageDataSource : INotifyPropertyChanged
    {
        private PhotoshopPluginsSettings m_settings;
        private IReadOnlyList<PhotoshopPluginWrapper> m_plugins;
        /// <summary>
        /// Index into Settings.Directories. Any value below 0 or at or past Count means nothing is
        /// selected, and Remove is then disabled.
        /// </summary>
        private int m_currentDirectoryIndex;
        private readonly DelegateCommand m_removeDirectoryCommand;
        private readonly DelegateCommand m_openDefaultDirectoryCommand;
        /// <summary>
        /// The flag is set by every add or remove and never cleared, so reverting a change by hand
        /// still reports a restart.
        /// </summary>
        private bool m_requiresRestart;

        public PhotoshopPluginsPreferencesPageDataSource()
        {
            m_settings = Application.Current.GetSettings<PhotoshopPluginsSettings>();
            m_removeDirectoryCommand = new DelegateCommand(RemoveDirectory, CanRemoveDirectory);
            m_openDefaultDirectoryCommand = new DelegateCommand(OpenDefaultDirectory);
        }

        public bool RequiresRestart
        {
            get
            {
                return m_requiresRestart;
            }
        }

        public PhotoshopPluginsSettings Settings { get { return m_settings; } }

        public IReadOnlyList<PhotoshopPluginWrapper> Plugins
        {
            get
            {
                // GetAllPlugins runs once, on the first read, and the list is reused after that.
                if (m_plugins == null)
                {
                    m_plugins = PhotoshopPlugins.GetAllPlugins();
                }
                return m_plugins;
            }
        }

        public int CurrentDirectoryIndex
        {
            get { return m_currentDirectoryIndex; }
            set
            {
                if (m_currentDirectoryIndex != value)
                {
                    m_currentDirectoryIndex = value;
                    OnPropertyChanged("CurrentDirectoryIndex");
                }
            }
        }

        public DelegateCommand RemoveDirectoryCommand { get { return m_removeDirectoryCommand; } }
        public DelegateCommand OpenDefaultDirectoryCommand { get { return m_openDefaultDirectoryCommand; } }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public void AddDirectory(Window window)
        {
            string folder = Application.Current.GetService<InteropService>().ShowFolderDialog(window);
            if (!string.IsNullOrEmpty(folder))
            {
                m_settings.Directories.Add(folder);
                // The field is written directly and the notification is raised explicitly,
                // selecting the new last entry. For example, with 2 directories, the added one
                // becomes index 2.
                m_currentDirectoryIndex = m_settings.Directories.Count - 1;
                OnPropertyChanged("CurrentDirectoryIndex");
                m_removeDirectoryCommand.RaiseCanExecuteChanged();
                m_requiresRestart = true;
            }
        }

        private bool CanRemoveDirectory(object parameter)
        {
            return m_currentDirectoryIndex >= 0 && m_currentDirectoryIndex < m_settings.Directories.Count;
        }

        private void RemoveDirectory(object parameter)
        {
            // Only a negative index is rejected here; the upper bound is left to
            // CanRemoveDirectory.
            if (m_currentDirectoryIndex < 0)
                return;

            int deleteIndex = m_currentDirectoryIndex;
            // The selection stays at the removed position, so the next entry moves into it. If the
            // last entry was removed, the selection moves to the new last entry, and it becomes -1
            // when the list empties. With 3 entries, removing index 2 leaves 2 entries and selects
            // index 1.
            m_currentDirectoryIndex = -1; 
            
            m_settings.Directories.RemoveAt(deleteIndex);
            if (deleteIndex >= m_settings.Directories.Count)
            {
                deleteIndex = m_settings.Directories.Count - 1;
            }
            m_currentDirectoryIndex = deleteIndex;
            
            OnPropertyChanged("CurrentDirectoryIndex");
            m_removeDirectoryCommand.RaiseCanExecuteChanged();
            m_requiresRestart = true;
        }

        private void OpenDefaultDirectory(object parameter)
        {
            // Windows Explorer opens at the application's default plugins folder.
            System.Diagnostics.Process.Start("explorer.exe", Application.Current.PluginsDirectory);
        }
    }
}
