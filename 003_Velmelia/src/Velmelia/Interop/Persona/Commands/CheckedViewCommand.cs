using System.Windows;
using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Subclass of the ViewCommand that deals automatically with the implementation between Commands and CheckBox components
    /// </summary>
    public abstract class CheckedViewCommand : ViewCommand
    {
        // This is a check box command
        public override bool IsCheckable => true;

        /// <summary>
        /// Overrides the on change method to update the IsChecked property
        /// </summary>
        protected override void OnCurrentViewChanged()
        {
            // Call the base method, before hand.
            base.OnCurrentViewChanged();
            // Runs after the base handler so IsChecked is worked out against the view the base has
            // just switched to.
            UpdateIsChecked();
        }
    }
}
