using Velmelia.Interop.Persona.Data;
using System;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// All dialog state comes from DeleteMasterPagesDataSource; this subclass makes the thumbnail view models
    /// that the data source asks for, one for each master spread, and finds them by index.
    /// </summary>
    public class DeleteMasterPagesDialogViewModel : DeleteMasterPagesDataSource
    {
        public DeleteMasterPagesDialogViewModel(Velmelia.Interop.Persona.Services.IServiceProvider provider) : base(provider)
        {
        }

        protected override SpreadThumbnailInfo CreateViewModel()
        {
            return new SpreadThumbnailInfo();
        }

        protected override SpreadThumbnailInfo GetViewModel(int index)
        {
            return MasterSpreads[index];
        }
    }
}
