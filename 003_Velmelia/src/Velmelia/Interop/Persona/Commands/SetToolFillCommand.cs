/*
 * Forwards execution to a FillPopupContextBarItem: Execute casts its parameter to IFillContext and
 * hands it, with the preview flag fixed at construction, to the item's SetToolFill.
 */
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Command class that is used to peform indirection
    /// for FillPopupContextBarItem custom indirections
    /// </summary>
    internal class SetToolFillCommand : Command
    {
        FillPopupContextBarItem item;
        bool preview;

        public SetToolFillCommand(FillPopupContextBarItem item, bool preview)
        {
            this.item = item;
            this.preview = preview;
        }

        public override bool CanExecute(object parameter)
        {
            // Always enabled, whatever the parameter.
            return true;
        }

        public override void Execute(object parameter)
        {
            // A parameter that is not an IFillContext throws InvalidCastException here; a null
            // parameter is passed on as null.
            this.item.SetToolFill( (IFillContext)parameter, this.preview);
        }
    }
}
