/*
 * Code-behind for a snapshots panel that creates its data source from the running application,
 * cast to the persona service provider, and sets it as the DataContext.
 */
using System;
using System.Windows;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.UI.Studio
{
  //
  // DevelopSnapshotsPage
  //

  public partial class DevelopSnapshotsPage : System.Windows.Controls.Border
  {
    public DevelopSnapshotsPage()
    {
      InitializeComponent();

      dataSource = new DevelopSnapshotsDataSource((Velmelia.Interop.Persona.Services.IServiceProvider)Application.Current);
      DataContext = dataSource;
    }

    private DevelopSnapshotsDataSource dataSource;
  }
}
