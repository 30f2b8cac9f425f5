/*
 * Shows a canvas resize dialog bound to a data source, whose settings are applied when the dialog
 * validates, before the base validation decides the result.
 */
using Velmelia.Interop.Persona.Data;
using System;
using System.Windows;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// Interaction logic for ResizeCanvasDialog.xaml
    /// </summary>
    public partial class ResizeCanvasDialog : AffinityDialog
    {
        ResizeCanvasDataSource dataSource;

        public ResizeCanvasDialog()
        {
            InitializeComponent();
            dataSource=new ResizeCanvasDataSource((Velmelia.Interop.Persona.Services.IServiceProvider)Application.Current);
            DataContext=dataSource;
        }

        protected override bool Validate()
        {
            // Apply runs on every validation attempt, even when the base check then fails.
            dataSource.Apply();
            return base.Validate();
        }
    }
}
