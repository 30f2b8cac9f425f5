using Velmelia.Interop.Persona.Data;
using System;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// Thin subclass that only passes the provider through to DeleteMasterPagesDataSource, which
    /// holds all state.
    /// </summary>
    public class DeleteMasterPagesDialogViewModel : DeleteMasterPagesDataSource
    {
        public DeleteMasterPagesDialogViewModel(Velmelia.Interop.Persona.Services.IServiceProvider provider) : base(provider)
        {
        }
    }
}
