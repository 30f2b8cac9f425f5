/*
 * Border-based debug page whose DataContext holds a DebugPageDataSource, built each time the page
 * is shown.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Windows.UI.Studio.Controls;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Studio
{
   /// <summary>
   /// Interaction logic for DebugPage.xaml
   /// </summary>
   public partial class DebugPage : Border
    {
        public Velmelia.Interop.Persona.Data.DebugPageDataSource DataSource
        {
            get => (Velmelia.Interop.Persona.Data.DebugPageDataSource)DataContext;
            private set => DataContext = value;
        }

        public DebugPage()
        {
            InitializeComponent();

            IsVisibleChanged += DebugPage_IsVisibleChanged;
        }

        private void DebugPage_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
         if (IsVisible)
         {
            // Every time the page becomes visible, a fresh data source replaces the old one and is
            // initialised. Hiding the page changes nothing.
            DataSource = new DebugPageDataSource();
            DataSource.Initialise();
         }
      }
   }
}
