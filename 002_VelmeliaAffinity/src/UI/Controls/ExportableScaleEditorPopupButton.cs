using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// The export scale editor popup button.
    /// </summary>
    public class ExportableScaleEditorPopupButton : Control
    {
        /// <summary>
        /// The dp is checked.
        /// </summary>
        public static DependencyProperty IsCheckedProperty;

        /// <summary>
        /// The dp accept.
        /// </summary>
        public static DependencyProperty AcceptCommandProperty;

        /// <summary>
        /// The dp cancel.
        /// </summary>
        public static DependencyProperty CancelCommandProperty;
                                            
        /// <summary>
        /// Gets or sets the is checked.
        /// </summary>
        public bool IsChecked
        {
            get => (bool)GetValue(IsCheckedProperty);
            set => SetValue(IsCheckedProperty, value);
        }

        /// <summary>
        /// Gets or sets the accept command.
        /// </summary>
        public ICommand AcceptCommand
        {
            get => (ICommand) GetValue(AcceptCommandProperty);
            set => SetValue(AcceptCommandProperty, value);
        }

        /// <summary>
        /// Gets or sets the cancel command.
        /// </summary>
        public ICommand CancelCommand
        {
            get => (ICommand)GetValue(CancelCommandProperty);
            set => SetValue(CancelCommandProperty, value);
        }

        /// <summary>
        /// Initializes static members of the <see cref="ExportableScaleEditorPopupButton"/> class.
        /// </summary>
        static ExportableScaleEditorPopupButton()
        {
            // Reusing ToggleButton's IsChecked property through AddOwner, instead of registering a
            // new one, keeps its metadata and lets templates bind it like a toggle button.
            IsCheckedProperty = System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty.AddOwner(typeof(ExportableScaleEditorPopupButton));

            AcceptCommandProperty = DependencyProperty.Register("AcceptCommand", typeof(ICommand), typeof(ExportableScaleEditorPopupButton));

            CancelCommandProperty = DependencyProperty.Register("CancelCommand", typeof(ICommand), typeof(ExportableScaleEditorPopupButton));

            // The control takes its look from a default style keyed by its own type.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ExportableScaleEditorPopupButton), new FrameworkPropertyMetadata(typeof(ExportableScaleEditorPopupButton)));

        }

    }
}
