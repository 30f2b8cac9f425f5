using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.Commands
{
    public class ShowLayerEffectsDialogCommand : Velmelia.Interop.Persona.Commands.ViewCommand
    {
        public override void Execute(object parameter)
        {
            // Get the type of the relevant effect item from the calling parameter.
            // Otherwise, we open the dialog with the Gaussian Blur effect selected by default.
            var settingsType = typeof(EffectsDataSourceItemGaussianBlur);
            // Any other parameter, including null, keeps the Gaussian Blur default.
            if (parameter is IEffectsDataSourceItem item)
            {
                settingsType = item.GetType();
            }

            // Show the dialog at the corresponding effect source item.
            var panelService = Application.Current.GetService<Services.PanelService>();
            // Only the effect type is passed; the first argument is always null here.
            panelService.ShowLayerEffectsDialog(null, settingsType);
        }
    }
}
