using Velmelia.Interop.Persona.Services;
using static Velmelia.Interop.Persona.Services.NotificationService;
using Velmelia.Win32;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Paste variant that asks the user for a clipboard format first, then runs the ordinary paste
    /// with that format.
    /// </summary>
    public class PasteSpecialCommand : PasteCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PasteSpecialCommand"/> class.
        /// </summary>
        public PasteSpecialCommand()
        {
        }

        /// <summary>
        /// Method to run when <see cref="Command.Execute"/> is called.
        /// </summary>
        /// <param name="parameter">The parameter passed when the command was called.</param>

        public override void Execute(object parameter)
        {
            PasteSpecialDataSource PasteData = new PasteSpecialDataSource();

            // If the dialog is cancelled nothing is pasted and the desired format is left
            // unchanged.
            if (GetService<IUserInterfaceService>().ShowPasteSpecialDialog(PasteData))
            {
                // Set the desired clip format
                SetDesiredFormat(PasteData.ClipFormat);

                // The format must be set before the base paste runs so that it reads the chosen
                // format.
                base.Execute(parameter);
            }
        }
    }
}
