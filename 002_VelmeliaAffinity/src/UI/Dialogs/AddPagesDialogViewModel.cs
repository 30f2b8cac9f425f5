using Velmelia.Interop.Persona.Data;
using System;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// Adds nothing beyond AddPagesDataSource; the constructor only forwards the service provider.
    /// </summary>
    public class AddPagesDialogViewModel : AddPagesDataSource
    {
        public AddPagesDialogViewModel(Velmelia.Interop.Persona.Services.IServiceProvider provider) : base(provider)
        {
        }
    }
}
