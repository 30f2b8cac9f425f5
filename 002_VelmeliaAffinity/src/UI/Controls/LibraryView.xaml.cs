/*
 * User control for a library page that also serves as its own ILibraryDataSourceProvider.
 * DataSource is simply the DataContext cast to LibraryPageDataSource, so replacing the DataContext
 * also changes what drops act on. The constructor builds a data source from Application.Current.
 * Visibility changes then connect it when the view is shown and disconnect it when it is hidden.
 * Each read of a handler property returns a new handler, and the drop handler takes this view as
 * its owner.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Velmelia.Affinity.UI.DragDrop;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Windows.DragDrop;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// Interaction logic for LibraryView.xaml
    /// </summary>
    public partial class LibraryView : UserControl, ILibraryDataSourceProvider
    {
        /// <summary>
        /// Registered with a default of true, so drag and drop is on unless a view turns it off.
        /// </summary>
        public static DependencyProperty CanDragDropProperty =
    DependencyProperty.Register("CanDragDrop", typeof(bool), typeof(LibraryView),
      new FrameworkPropertyMetadata(true));

        public bool CanDragDrop
        {
            set { SetValue(CanDragDropProperty, value); }
            get { return (bool)GetValue(CanDragDropProperty); }
        }

        /// <summary>
        /// This default ColourProfiles object lives in the metadata, so every view that never sets
        /// its own shares one instance.
        /// </summary>
        public static DependencyProperty ColourProfileProperty =
            DependencyProperty.Register("ColourProfile", typeof(ColourProfiles), typeof(LibraryView),
            new FrameworkPropertyMetadata(new ColourProfiles()));

        public ColourProfiles ColourProfile
        {
            set { SetValue(ColourProfileProperty, value); }
            get { return (ColourProfiles)GetValue(ColourProfileProperty); }
        }
 
        public LibraryPageDataSource DataSource
        {
            // An explicit cast, so a DataContext of another type throws when read, and a null
            // DataContext yields null.
            get { return (LibraryPageDataSource)DataContext; }
            set { DataContext = value; }
        }


        public DefaultLibraryDragHandler DefaultDragHandler
        {
            // A new handler is made on each read; nothing is cached.
            get { return new DefaultLibraryDragHandler(); }
        }

        public DefaultLibraryDropHandler DefaultDropHandler
        {
            // Passing this view lets the drop handler reach the current DataContext at drop time.
            get { return new DefaultLibraryDropHandler(this); }
        }


        public LibraryView()
        {
            InitializeComponent();

            // The handler is attached before the data source exists, and it uses DataSource on
            // every visibility change.
            this.IsVisibleChanged += new DependencyPropertyChangedEventHandler(Page_IsVisibleChanged);

            // Create the data source for this page.
            DataSource = new LibraryPageDataSource((Velmelia.Interop.Persona.Services.IServiceProvider)Application.Current);
        }



        /// <summary>
        /// Event handler for when this page becomes visible or hidden.
        /// </summary>
        private void Page_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The data source is connected only while the view is visible.
            if (this.IsVisible)
            {
                DataSource.Connect();
            }
            else
            {
                DataSource.Disconnect();
            }

        }
    }
}
