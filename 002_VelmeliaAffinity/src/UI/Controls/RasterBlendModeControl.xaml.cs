using Velmelia.Interop.Persona;
using Velmelia.Windows.Data;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// A blend mode dropdown control. Differs from the usual design-time-bound dropdown controls
    /// in that it doesn't force a rebuild when it's set to an item that's not in the list.
    /// </summary>
    public partial class RasterBlendModeControl : Grid, INotifyPropertyChanged
    {
        /// <summary>
        /// When true, NotSet is inserted as the first entry. Changing it rebuilds the list.
        /// </summary>
        public static readonly DependencyProperty IncludeUnsetProperty = DependencyProperty.Register(
            "IncludeUnset",
            typeof(bool),
            typeof(RasterBlendModeControl),
            new PropertyMetadata(false, OnIncludeUnsetChanged));

        public bool IncludeUnset
        {
            get { return (bool)GetValue(IncludeUnsetProperty); }
            set { SetValue(IncludeUnsetProperty, value); }
        }

        private static void OnIncludeUnsetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (RasterBlendModeControl)d;
            control.RebuildCollection();
        }

        /// <summary>
        /// Identifies the <see cref="SelectedBlendMode"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty SelectedBlendModeProperty =
            DependencyProperty.Register("SelectedBlendMode", typeof(RasterBlendMode?), typeof(RasterBlendModeControl), new FrameworkPropertyMetadata(RasterBlendMode.Unset, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Gets or sets the selected blend mode.
        /// </summary>
        public RasterBlendMode? SelectedBlendMode
        {
            // Defaults to NotSet rather than null, and binds two-way by default.
            get { return (RasterBlendMode?)GetValue(SelectedBlendModeProperty); }
            set { 
                SetValue(SelectedBlendModeProperty, value);
            }
        }

        /// <summary>
        /// Identifies the <see cref="HighlightedBlendMode"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty HighlightedBlendModeProperty =
            DependencyProperty.Register("HighlightedBlendMode", typeof(RasterBlendMode?), typeof(RasterBlendModeControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Gets or sets the highlighted blend mode.
        /// </summary>
        public RasterBlendMode? HighlightedBlendMode
        {
            // Defaults to null, and binds two-way by default.
            get { return (RasterBlendMode?)GetValue(HighlightedBlendModeProperty); }
            set
            {
                SetValue(HighlightedBlendModeProperty, value);
            }
        }

        /// <summary>
        /// Identifies the <see cref="SelectedItemCommand"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty SelectedItemCommandProperty =
            DependencyProperty.Register("SelectedItemCommand", typeof(ICommand), typeof(RasterBlendModeControl), new PropertyMetadata(null));

        /// <summary>
        /// Gets or sets the command that is executed whenever the user selects a new item.
        /// </summary>
        public ICommand SelectedItemCommand
        {
            get { return (ICommand)GetValue(SelectedItemCommandProperty); }
            set { SetValue(SelectedItemCommandProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="CommandParameter"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.Register("CommandParameter", typeof(object), typeof(RasterBlendModeControl), new PropertyMetadata(null));

        /// <summary>
        /// Gets or sets command parameter.
        /// </summary>
        public object CommandParameter
        {
            get { return (object)GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="FinishEditingCommand"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty FinishEditingCommandProperty =
            Units.UnitEditor.FinishEditingCommandProperty.AddOwner(typeof(RasterBlendModeControl), new PropertyMetadata(null));

        /// <summary>
        /// Gets or sets command that is executed after user finishes entering a value in the control.
        /// </summary>
        public ICommand FinishEditingCommand
        {
            get { return (ICommand)GetValue(FinishEditingCommandProperty); }
            set { SetValue(FinishEditingCommandProperty, value); }
        }

        /// <summary>
        /// The collection and its view are created once and then refilled in place. Anything bound
        /// to BlendModes keeps the same view object.
        /// </summary>
        private ObservableCollection<RasterBlendMode> blendModes;
        private ListCollectionView blendModesView;

        public CollectionView BlendModes
        {
            get
            {
                // Built lazily on first read. A change to IncludeUnset also builds it.
                if (blendModesView == null)
                {
                    RebuildCollection();
                }
                return blendModesView;
            }
        }

        public RasterBlendModeControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A mode the user chose in the list (not one set through SelectedBlendMode) runs the
        /// selection command.
        /// </summary>
        private void OnSelectedBlendModeChosen(object sender, DataTransferEventArgs e)
        {
            CommandHelper.ExecuteCommand(SelectedItemCommand, this, CommandParameter);
        }

        private void RebuildCollection()
        {
            if (blendModes == null)
            {
                blendModes = new ObservableCollection<RasterBlendMode>();
                // The cast relies on WPF returning a ListCollectionView as the default view of an
                // IList such as ObservableCollection.
                blendModesView = (ListCollectionView)CollectionViewSource.GetDefaultView(blendModes);
            }
            // Cleared and refilled rather than replaced, so the view and its bindings see per-item
            // change notifications.
            blendModes.Clear();
            foreach (var mode in RasterBlendModes.All)
            {
                blendModes.Add(mode);
            }
            if (IncludeUnset)
            {
                // Inserted after the fill so that Unset ends up at index 0.
                blendModes.Insert(0, RasterBlendMode.Unset);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
