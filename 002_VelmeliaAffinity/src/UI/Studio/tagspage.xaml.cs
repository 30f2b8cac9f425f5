/*
 * Builds a TagsPageDataSource for the current application, stores it in the page's inherited
 * ViewModel and binds it as DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;

using System.Windows.Forms;
using VelmeliaApplication = Velmelia.Affinity.Application;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// Interaction logic for TagsPage.xaml
    /// </summary>
    public partial class TagsPage : ReflectedLayoutStudioPage
    {
        public TagsPage()
        {
            InitializeComponent();

            ViewModel = new TagsPageDataSource(VelmeliaApplication.Current);

            DataContext = ViewModel;
        }
    }
}
