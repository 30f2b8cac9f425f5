using System.Windows;
using System.Windows.Input;
using Velmelia.Affinity.Services;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.UI
{
    /// <summary>
    /// What a toast shows: its title, its text, the caption of its action button (none when empty)
    /// and the path of its icon (none when null).
    /// </summary>
    public class ToastDataSource
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public string ButtonText { get; set; }
        public string IconPath { get; set; }
        public bool HasButton => !string.IsNullOrEmpty(ButtonText);
    }

    /// <summary>
    /// One toast window. The toast service places, fades and closes it; the window hands the
    /// clicks on its buttons and the mouse entering or leaving it back to that service.
    /// </summary>
    public partial class ToastWindow : Window
    {
        public ToastWindow(string title, string description, string buttonText, string iconPath)
        {
            DataSource = new ToastDataSource
            {
                Title = title,
                Description = description,
                ButtonText = buttonText,
                IconPath = iconPath
            };
            InitializeComponent();
            DataContext = DataSource;
        }

        public ToastDataSource DataSource { get; }

        private static ToastService Service => Application.Current.GetService<IToastService>() as ToastService;

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            Service?.OnCloseClicked(this);
        }

        private void ActionButton_Click(object sender, RoutedEventArgs e)
        {
            Service?.OnActionClicked(this);
        }

        private void ToastWindow_MouseEnter(object sender, MouseEventArgs e)
        {
            Service?.OnMouseEnter(this);
        }

        private void ToastWindow_MouseLeave(object sender, MouseEventArgs e)
        {
            Service?.OnMouseLeave(this);
        }
    }
}
