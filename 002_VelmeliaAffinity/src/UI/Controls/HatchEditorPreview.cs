/*
 * Declares bindable values for a hatch preview: the fill to draw, a highlight fill, a colour
 * profile and an index. The class holds no logic of its own; all use of these values is left to
 * its XAML part.
 */
namespace Velmelia.Affinity.UI.Controls
{
    using System.Windows;
    using System.Windows.Controls;
    using Velmelia.Interop.Persona.Data;
    using Velmelia.Interop.Persona.UserInterface;

    /// <summary>
    /// Interaction logic for HatchEditorPreview.xaml
    /// </summary>
    public partial class HatchEditorPreview : UserControl
    {
        #region Properties

        /// <summary>
        /// Binds two-way by default, like HatchEditor.Fill, and has no change callback.
        /// </summary>
        public static DependencyProperty FillProperty = DependencyProperty.Register(
            nameof(Fill),
            typeof(IFillDataSource),
            typeof(HatchEditorPreview),
            new FrameworkPropertyMetadata(
                null,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Stored as HatchFillHighlightDataSource, the same type HatchEditor exposes as
        /// HighlightFill.
        /// </summary>
        public static DependencyProperty FillHighlightProperty = DependencyProperty.Register(
            nameof(FillHighlight),
            typeof(HatchFillHighlightDataSource),
            typeof(HatchEditorPreview),
            new FrameworkPropertyMetadata(
                null));

        /// <summary>
        /// A default set in metadata is one object, shared by every instance that does not set its
        /// own profile.
        /// </summary>
        public static DependencyProperty ColourProfileProperty = DependencyProperty.Register(
            nameof(ColourProfile),
            typeof(ColourProfiles),
            typeof(HatchEditorPreview),
            new FrameworkPropertyMetadata(
                new ColourProfiles()));

        /// <summary>
        /// Defaults to -1 and binds two-way by default.
        /// </summary>
        public static readonly DependencyProperty IndexProperty = DependencyProperty.Register(
            nameof(Index), 
            typeof(int), 
            typeof(HatchEditorPreview),
            new FrameworkPropertyMetadata(
                -1, 
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Gets or sets the index
        /// </summary>
        public int Index
        {
            get { return (int)GetValue(IndexProperty); }
            set { SetValue(IndexProperty, value); }
        }

        /// <summary>
        /// Fill
        /// </summary>
        public IFillDataSource Fill
        {
            get { return (IFillDataSource)GetValue(FillProperty); }
            set { SetValue(FillProperty, value); }
        }

        /// <summary>
        /// Reads the value registered as HatchFillHighlightDataSource and returns it as
        /// IFillDataSource.
        /// </summary>
        public IFillDataSource FillHighlight
        {
            get { return (IFillDataSource)GetValue(FillHighlightProperty); }
            set { SetValue(FillHighlightProperty, value); }
        }

        /// <summary>
        /// Colour profile
        /// </summary>
        public ColourProfiles ColourProfile
        {
            get { return (ColourProfiles)GetValue(ColourProfileProperty); }
            set { SetValue(ColourProfileProperty, value); }
        }

        #endregion

        public HatchEditorPreview()
        {
            // Loads the XAML part of the control.
            InitializeComponent();
        }

    }
}
