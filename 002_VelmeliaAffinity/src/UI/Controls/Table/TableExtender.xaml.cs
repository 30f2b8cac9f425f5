/*
 * Hosts a table-extending popup whose behavior lives in a TableExtenderDataSource, which the
 * control builds as its DataContext. The control forwards the popup's close and click-through
 * notifications to that object.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Velmelia.Affinity.Services;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Controls.Table
{
  /// <summary>
  /// Interaction logic for TableExtender.xaml
  /// </summary>
  public partial class TableExtender : Border, IFrameworkPopupContent
  {
        public TableExtender(bool isColumn)
        {
            // Set before InitializeComponent so the XAML bindings find it on load.
            // Application.Current must implement the Persona IServiceProvider, or the cast throws.
            DataContext = new TableExtenderDataSource((Velmelia.Interop.Persona.Services.IServiceProvider)Application.Current, isColumn);
            InitializeComponent();
        }

        public void OnClose()
        {
            ((TableExtenderDataSource)DataContext).OnClose();
        }

        public bool OnClickThrough(object sender, MouseButtonEventArgs e)
        {
            Point p = e.GetPosition(this);
            Rect r = new Rect(0, 0, this.ActualWidth, this.ActualHeight);
            // Only clicks that land outside the control's own bounds are forwarded; true is
            // returned either way.
            if (!r.Contains(p))
            {
                ((TableExtenderDataSource)DataContext).OnClickThrough();
            }
            return true;
        }
    }
}
