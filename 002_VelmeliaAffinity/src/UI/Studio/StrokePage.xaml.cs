using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// The studio page of the stroke, found by its identifier in PageIds and shown or hidden by its
    /// toggle command: the stroke of the selection, as the stroke reflected item makes it, followed
    /// while the page is visible.
    /// </summary>
    public partial class StrokePage : Border
    {
        public StrokePage()
        {
            InitializeComponent();

            DataContext = new StrokeDataSource(Velmelia.Interop.Persona.Application.Current);
            IsVisibleChanged += StrokePage_IsVisibleChanged;
        }

        private void StrokePage_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            ((StrokeDataSource)DataContext).SetIsVisible(IsVisible);
        }
    }
}
