/*
 * Builds a preflight profile manager data source from the running application, binds it as the
 * dialog's data context, and disposes it once the window closes.
 */
using System;
using System.Windows;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.UI.Dialogs;

public partial class PreflightProfileManagerDialog : AffinityDialog
{
	PreflightProfileManagerDataSource? ViewModel { get; set; }
	
	public PreflightProfileManagerDialog()
	{
		InitializeComponent();
		// The cast throws InvalidCastException unless the application object implements this
		// interop service provider interface.
		this.ViewModel = new((Velmelia.Interop.Persona.Services.IServiceProvider)Application.Current);
		this.DataContext = this.ViewModel;
	}
	
	protected override void OnClosed(EventArgs e)
	{
		base.OnClosed(e);
		this.ViewModel?.Dispose();
		// Clearing the reference makes any later null-conditional use skip the disposed data
		// source.
		this.ViewModel = null;
	}
}
