/*
 * Dialog for creating or editing a workspace's name, description, icon, primary colour and display
 * flags. It is its own DataContext, and each property setter raises PropertyChanged only when the
 * value actually changes. The constructor fills the properties with defaults in Create mode or
 * from the given workspace in Edit mode. After the dialog the caller passes a workspace to
 * ApplyTo, which copies the values back onto it. The icon is held either as a raster image or as a
 * preset icon name, and setting one clears the other. In Create mode a clone-source index picks a
 * main workspace to copy from; it is offset by two because MainWorkspaces places a "none" entry
 * and a separator before the real workspaces.
 */
using Velmelia.Affinity;
using Velmelia.Affinity.Resources;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Colours;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Workspaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Velmelia.Affinity.UI.Dialogs
{
    // The namespace Velmelia.Affinity.UI.Colour hides the colour type here.
    using Colour = Velmelia.Interop.Persona.Colours.Colour;

    public partial class WorkspaceEditor : AffinityDialog, INotifyPropertyChanged
    {
        #region Members

        private string m_itemName;
        private string m_itemDesc;
        /// <summary>
        /// Name the editor opened with; empty in Create mode.
        /// </summary>
        private string m_originalName;
        /// <summary>
        /// Index into the MainWorkspaces list, including its two leading entries. So 0 and 1 mean
        /// no clone source and 2 means the first main workspace.
        /// </summary>
        private int m_cloneSourceIndex = 0;

        private List<Colour> m_colours = null;
        private List<string> m_icons = null;

        /// <summary>
        /// Only one of m_iconSource and m_iconName is normally set; the setters of IconSource and
        /// IconName clear the other.
        /// </summary>
        private RasterImageSource m_iconSource = null;
        private bool m_removeColour = false;
        private string m_iconName = null;
        private Colour m_primaryColour = null;
        private bool m_colourContextAsLine = false;

        public enum Mode
        {
            Create,
            Edit
        }
        private Mode m_mode;

        #endregion

        #region Properties

        public event PropertyChangedEventHandler PropertyChanged;
        public int CloneSourceIndex { get => m_cloneSourceIndex; set => m_cloneSourceIndex = value; }
        /// <summary>
        /// An empty icon name counts as no icon, the same as null.
        /// </summary>
        public bool HasIcon => m_iconSource != null || !string.IsNullOrEmpty(IconName);
        public bool IsEditing => m_mode == Mode.Edit;

        /// <summary>
        /// Both services are looked up from the application on every access, not cached.
        /// </summary>
        private IWorkspaceProviderService ProviderService => Affinity.Application.Current.GetService<IWorkspaceProviderService>();
        private IWorkspaceOwnerService OwnerService => Affinity.Application.Current.GetService<IWorkspaceOwnerService>();

        #endregion

        #region Bindings

        public List<string> MainWorkspaces
        {
            get
            {
                // A new list is built on each read. For three main workspaces it holds five
                // entries, and the second workspace sits at index 3.
                var result = ProviderService.MainWorkspaces.Select(x => x.LocalName).ToList();
                result.Insert(0, Affinity.Application.Current.GetService<IStringService>().GetString("WorkspaceNone"));
                result.Insert(1, "-");
                return result;
            }
        }

        public List<Colour> Colours => m_colours;
        public List<string> Icons => m_icons;

        public string ItemName
        {
            get => m_itemName;
            set
            {
                if (m_itemName != value)
                {
                    m_itemName = value;
                    OnPropertyChanged(nameof(ItemName));
                    // InputIsValid depends only on the name, so it is re-raised here for bindings
                    // that enable the accept button.
                    OnPropertyChanged(nameof(InputIsValid));
                }
            }
        }

        public string ItemDescription
        {
            get => m_itemDesc;
            set
            {
                if (m_itemDesc != value)
                {
                    m_itemDesc = value;
                    OnPropertyChanged(nameof(ItemDescription));
                }
            }
        }

        public string OriginalName
        {
            get => m_originalName;
            set => m_originalName = value;
        }

        public RasterImageSource IconSource
        {
            get => m_iconSource;
            set
            {
                if (m_iconSource != value)
                {
                    m_iconSource = value;
                    // Clearing the field directly, not through IconName, avoids re-entering the
                    // other setter. A null image leaves an existing icon name in place.
                    if (value != null)
                    {
                        m_iconName = null;
                    }

                    // Raises all three icon-related properties, since either change alters
                    // IconName, IconSource and HasIcon.
                    OnIconChanged();
                }
            }
        }

        public bool RemoveColour
        {
            get => m_removeColour;
            set
            {
                if (m_removeColour != value)
                {
                    m_removeColour = value;
                    OnPropertyChanged(nameof(RemoveColour));
                }
            }
        }

        public string IconName
        {
            get => m_iconName;
            set
            {
                if (m_iconName != value)
                {
                    m_iconName = value;
                    // Only a non-empty name clears the image, so setting null or empty keeps a
                    // raster icon.
                    if (!string.IsNullOrEmpty(value))
                    {
                        m_iconSource = null;
                    }

                    OnIconChanged();
                }
            }
        }

        public Colour PrimaryColour
        {
            get => m_primaryColour;
            set
            {
                if (m_primaryColour != value)
                {
                    m_primaryColour = value;
                    OnPropertyChanged(nameof(PrimaryColour));
                }
            }
        }

        public bool ColourContextAsLine
        {
            get => m_colourContextAsLine;
            set
            {
                if (m_colourContextAsLine != value)
                {
                    m_colourContextAsLine = value;
                    OnPropertyChanged(nameof(ColourContextAsLine));
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Initialises the editor state depending on the provided mode
        /// </summary>
        public WorkspaceEditor(Mode mode, IWorkspace workspace)
        {
            InitializeComponent();

            // The preset lists are filled before DataContext is set because Colours and Icons
            // raise no change notification.
            InitColours();
            InitIcons();

            m_mode = mode;
            this.DataContext = this;

            SizeToContent = SizeToContent.Height;
            ResizeMode = ResizeMode.NoResize;

            switch (mode)
            {
                case Mode.Create:
                    var imageService = Affinity.Application.Current.GetService<IImageService>();

                    // The current workspace's index plus two matches the MainWorkspaces list. For
                    // example, index 1 gives 3. If the workspace is not found, IndexOf gives -1
                    // and the result is 1, the separator, which ApplyTo treats as no clone source.
                    CloneSourceIndex = ProviderService.MainWorkspaces.IndexOf(OwnerService.CurrentWorkspace) + 2;

                    Title = StringTable.WorkspaceEditor_Title_Create;
                    ItemName = "";
                    ItemDescription = "";
                    OriginalName = ItemName;
                    IconSource = null;
                    IconName = null;
                    PrimaryColour = new ColourRGB(0.0f, 0.8627450980392157, 1.0f, 1.6f);
                    ColourContextAsLine = true;
                    RemoveColour = true;
                    AcceptButton.Content = StringTable.WorkspaceEditor_AcceptButton_Create;
                    break;
                case Mode.Edit:
                    Title = StringTable.WorkspaceEditor_Title_Edit;
                    ItemName = workspace.Name;
                    OriginalName = ItemName;
                    ItemDescription = workspace.Description;
                    // IconSource is assigned before IconName. If the workspace has both an image
                    // and a non-empty icon name, the name wins and the image is cleared.
                    IconSource = workspace.Icon;
                    IconName = workspace.IconName;
                    PrimaryColour = workspace.GetPrimaryColour(useStudioSpecificColour: false);
                    ColourContextAsLine = workspace.DrawColourContextAsLine;
                    RemoveColour = workspace.UseMonoIcon;
                    AcceptButton.Content = StringTable.WorkspaceEditor_AcceptButton_Update;
                    break;
            }
        }

        public void ApplyTo(IWorkspace wsCurrent)
        {
            // The comparisons run before the workspace is overwritten, so the cloud service is
            // told only about fields that differ. Colours are compared through their WPFColour
            // values, not as objects.
            if (m_mode == Mode.Edit)
            {
                // Notify on name, description, icon, and/or colour changes:
                var cloud = Affinity.Application.Current.GetService<CloudServicesService>();
                if (cloud != null)
                {
                    // new Guid throws if AffinityId is not in a GUID format.
                    if (wsCurrent.Name != ItemName) cloud.OnStudioNameChanged(new Guid(wsCurrent.AffinityId) );
                    if (wsCurrent.Description != ItemDescription) cloud.OnStudioDescriptionChanged(new Guid(wsCurrent.AffinityId) );
                    if(wsCurrent.Icon != IconSource || wsCurrent.IconName != IconName) cloud.OnStudioIconChanged(new Guid(wsCurrent.AffinityId) );
                    if(wsCurrent.GetPrimaryColour(useStudioSpecificColour: false).WPFColour != PrimaryColour.WPFColour ) cloud.OnStudioColourChanged(new Guid(wsCurrent.AffinityId) );
                }
            }

            wsCurrent.Name = ItemName;
            wsCurrent.Description = ItemDescription;
            wsCurrent.Icon = IconSource;
            wsCurrent.IconName = IconName;
            wsCurrent.SetPrimaryColour(PrimaryColour);
            wsCurrent.DrawColourContextAsLine = ColourContextAsLine;
            wsCurrent.UseMonoIcon = RemoveColour;

            var notificationService = Affinity.Application.Current.GetService<INotificationService>();
            // Raised after all fields are written, so listeners see the updated workspace.
            notificationService.Raise_FillContextChanged(this, EventArgs.Empty);

            if (m_mode == Mode.Create)
            {
                wsCurrent.IsOn = true;
                // Index 2 maps to MainWorkspaces[0]. Values below 2 or past the end skip cloning.
                // AssignFrom runs after the fields above have been set.
                if (m_cloneSourceIndex >= 2 && (m_cloneSourceIndex -2) < ProviderService.MainWorkspaces.Count)
                {
                    wsCurrent.AssignFrom(ProviderService.MainWorkspaces[m_cloneSourceIndex - 2]);
                }
            }
        }
        #endregion

        #region Init

        private void InitColours()
        {
            m_colours = IWorkspace.GetPresetColours().ToList();
        }

        private void InitIcons()
        {
            m_icons = IWorkspace.GetPresetIcons().ToList();
        }

        private void OnIconChanged()
        {
            OnPropertyChanged(nameof(IconName));
            OnPropertyChanged(nameof(IconSource));
            OnPropertyChanged(nameof(HasIcon));
        }

        #endregion

        #region EventHandlers

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            // Focus goes to the name box each time the window becomes active, not only on first
            // show.
            NameTextBox.Focus();
        }

        private void OnNameTextBox_GotKeyboardFocus(object sender, RoutedEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb != null)
            {
                // Selecting all on focus means typing replaces the existing name.
                tb.SelectAll();
            }
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// True only for a non-null, non-empty name; a name of only spaces still passes.
        /// </summary>
        public bool InputIsValid => ItemName != null && ItemName.Length > 0 && !string.IsNullOrEmpty(ItemName);

        private void RasterImage_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Only single clicks open the file dialog; the second press of a double-click has
            // ClickCount 2 and is ignored.
            if (e.ClickCount == 1)
            {
                // Show the file dialog so the user can locate an image file.
                IUserInterfaceService uiService = Affinity.Application.Current.GetService<IUserInterfaceService>();

                string filename = uiService.ShowOpenFileDialog (this, FileTypes.GetAll(true), true, "");

                // An empty result, for example a cancelled dialog, or an image that fails to load
                // leaves the current icon unchanged.
                if (!string.IsNullOrEmpty(filename))
                {
                    // Try to create the image.
                    var img = RasterImageSource.Create(filename);

                    // Was this created?
                    if (img != null)
                    {
                        IconSource = img;
                    }
                }
            }
        }

        private void RasterImage_Drop(object sender, System.Windows.DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                var fileNames = e.Data.GetData(DataFormats.FileDrop) as string[];
                if (fileNames != null && fileNames.Count() > 0)
                {
                    // Try to create the image.
                    var img = RasterImageSource.Create(fileNames.Last());
                    if (img != null)
                    {
                        IconSource = img;
                        // The drop is marked handled only when an image was created.
                        e.Handled = true;
                    }
                }
            }
        }

        #endregion
    }
}
