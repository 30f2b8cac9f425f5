using Velmelia.Interop.Persona.Data;
using System;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// Adds no members of its own; all dialog state and behaviour comes from
    /// GotoMasterPageDataSource.
    /// </summary>
    public class GotoMasterPageDialogViewModel : GotoMasterPageDataSource
    {
        public GotoMasterPageDialogViewModel(Velmelia.Interop.Persona.Services.IServiceProvider provider) : base(provider)
        {
        }
    }
}
