using System.Windows;
using System.Windows.Controls;

using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Controls;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// Interaction logic for CreatePaletteFromImageDialog.xaml
    /// </summary>
    public partial class CreatePaletteFromImageDialog : AffinityDialog
    {
        private CreatePaletteFromImageDataSource dataSource;
        public CreatePaletteFromImageDataSource DataSource { get { return dataSource; } }

        public CreatePaletteFromImageDialog()
        {
            // The data source is built before InitializeComponent so the bindings see it on first
            // load.
            dataSource = new CreatePaletteFromImageDataSource(Velmelia.Affinity.Application.Current);
            DataContext = dataSource;
            InitializeComponent();
        }

        /// <summary>
        /// OnApply runs before the base check, so it takes effect even when the base validation
        /// then fails.
        /// </summary>
        protected override bool Validate()
        {
            // Perform any required teardown before the dialog is closed
            DataSource.OnApply();
            return base.Validate();
        }

        // A file has been dropped onto this dialog
        protected override void OnDrop(DragEventArgs e)
        {
            base.OnDrop(e);
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // FileDrop carries an array of paths; it can be empty, so this is checked before
                // indexing.
                string[] filenames = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (filenames == null || filenames.Length == 0)
                    return;

                // Open the first new file
                this.DataSource.OnDropImage(filenames[0]);
            }
        }
    }
}
