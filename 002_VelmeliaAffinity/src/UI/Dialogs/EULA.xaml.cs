/*
 * Defines a set of dialogs that wrap data sources. The licence dialog fills a rich text box either
 * with an RTF agreement embedded in the assembly or with a plain-text third-party licence file
 * from the installation directory. Its CheckEula and IsEulaAccepted dependency properties tell the
 * caller how the dialog was shown and whether it was accepted. The other dialogs pass their data
 * source to a base class or use it as the data context.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Velmelia.Affinity.Resources;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// Interaction logic for EULA.xaml
    /// </summary>
    public partial class EULA : AffinityDialog
    {
        /// <summary>
        /// Defaults to true, so unless the constructor argument says otherwise, the cancel button
        /// is relabelled as a quit button.
        /// </summary>
        public static DependencyProperty CheckEulaProperty = DependencyProperty.Register("CheckEula", typeof(Boolean), typeof(EULA), new PropertyMetadata(true));

        public bool CheckEula
        {
            get { return (bool)GetValue(CheckEulaProperty); }
            set { SetValue(CheckEulaProperty, value); }
        }

        /// <summary>
        /// Starts false and is set to true only by the accept button's click handler, so after the
        /// dialog closes the caller can tell acceptance apart from cancel or quit.
        /// </summary>
        public static DependencyProperty IsEulaAcceptedProperty = DependencyProperty.Register("IsEulaAccepted", typeof(Boolean), typeof(EULA), new PropertyMetadata(false));

        public bool IsEulaAccepted
        {
            get { return (bool)GetValue(IsEulaAcceptedProperty); }
            set { SetValue(IsEulaAcceptedProperty, value); }
        }

        public EULA(bool showThirdParty, bool checkEula)
        {
            InitializeComponent();
            this.CheckEula = checkEula;
            // Binding to itself lets the markup reach CheckEula and IsEulaAccepted directly.
            this.DataContext = this;

            if (!showThirdParty)
            {
                // The pack URI resolves eula.rtf from the application's assembly resources rather
                // than from disk.
                var resourceInfo = Application.GetResourceStream(new Uri(string.Format("pack://application:,,,/Velmelia.Affinity;component/Resources/{0}", "eula.rtf")));

                if (resourceInfo != null && resourceInfo.Stream != null)
                {
                    this.eulaTextBox.Selection.Load(resourceInfo.Stream, DataFormats.Rtf);
                    // Load puts the text into the current selection, so collapsing the selection
                    // to its start leaves nothing highlighted.
                    this.eulaTextBox.Selection.Select(this.eulaTextBox.Selection.Start, this.eulaTextBox.Selection.Start);
                }

                this.Title = StringTable.Eula_DialogTitle;

                // The quit label applies only when acceptance is being checked; otherwise the
                // button is just moved to the right.
                if (this.CheckEula)
                {
                    this.CancelButton.Content = StringTable.Eula_QuitButton;
                }
                else
                {
                    this.CancelButton.HorizontalAlignment = HorizontalAlignment.Right;
                }
            }
            else
            {
                // The IsChinaBuild flag picks which licence file is read from the installation
                // directory.
                var licenceFilename = Application.Current.IsChinaBuild ? "licences-cn.txt" : "licences.txt";
                var eulaPath = Path.Combine(Application.Current.InstallationDirectory, licenceFilename);
                // Any failure to open or load the file is caught and ignored, so the dialog still
                // opens with its title set but no text loaded.
                try
                {
                    Stream licenceStream = File.OpenRead(eulaPath);

                    if (licenceStream != null)
                    {
                        // This file is loaded as plain text, unlike the RTF agreement above.
                        this.eulaTextBox.Selection.Load(licenceStream, DataFormats.Text);
                        this.eulaTextBox.Selection.Select(this.eulaTextBox.Selection.Start, this.eulaTextBox.Selection.Start);
                    }
                }
                catch (Exception) { }

                this.Title = StringTable.ThirdParty_DialogTitle;

                this.CancelButton.HorizontalAlignment = HorizontalAlignment.Right;
            }
        }

        private void AcceptButton_Click(object sender, RoutedEventArgs e)
        {
            this.IsEulaAccepted = true;
        }
    }

    public partial class HyperlinkPropertiesDialog : ReflectedLayoutDialog
    {
        public HyperlinkPropertiesDialog(Velmelia.Interop.Persona.Data.HyperlinkPropertiesDataSource dataSource) : base(dataSource)
        {
            InitializeComponent();
        }
    }

    public partial class DwgImportOptionsDialog : AffinityDialog
    {
        public DwgImportOptionsDialog(Velmelia.Interop.Persona.Data.DwgImportOptionsDataSource dataSource)
        {
            // An unloaded data source is rejected before any controls are built.
            if (!dataSource.IsLoaded)
                throw new ArgumentException("data source has no data", nameof(dataSource));

            InitializeComponent();

            // Do this last because when we set data context, the dialog is loaded and update controls
            // which we haven't loaded yet! (specifically, the scale edit box).
            DataContext = dataSource;
        }

        public Velmelia.Interop.Persona.Data.DwgImportOptionsDataSource GetDocumentModel()
        {
            // The cast throws if DataContext has since been replaced with an object of another
            // type.
            return (Velmelia.Interop.Persona.Data.DwgImportOptionsDataSource)DataContext;
        }
    }

    public partial class PackageDocumentDialog : ReflectedLayoutDialog
    {
        public PackageDocumentDialog(Velmelia.Interop.Persona.Data.PackageDocumentDataSource ds) : base(ds)
        {
            // This is the only dialog here that marks the data source as the caller's
            // responsibility.
            CallerIsResponsibleForDataSource = true;
            InitializeComponent();
        }
    }

    public partial class InsertAnchorDialog : ReflectedLayoutDialog
    {
        public InsertAnchorDialog(Velmelia.Interop.Persona.Data.InsertAnchorDialogDataSource dataSource) : base(dataSource)
        {
            InitializeComponent();
        }
    }

    public partial class MasterPlacementDialog : ReflectedLayoutDialog
    {
        public MasterPlacementDialog(Velmelia.Interop.Persona.Data.MasterPlacementDialogDataSource dataSource) : base(dataSource)
        {
            InitializeComponent();
        }
    }
}
