/*
 * Creates a pencil-tool checkbox whose initial state comes from a stored preference (default
 * true); toggling it updates the setting object at once and saves the preference later through the
 * window's dispatcher.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Velmelia.Interop.Persona.UserInterface
{
    internal class AutoCloseCheckbox : CheckboxContextBarItem
    {
        string PencilToolAutoClose = "PencilTool_AutoCloseShape";

        /// <summary>
        /// The preference key is nameof(PencilToolAutoClose), the text "PencilToolAutoClose", not
        /// the field's string value.
        /// </summary>
        public AutoCloseCheckbox(MainWindow mw) : base(new Velmelia.Interop.Persona.UserInterface.RegistrySetting()
        {
            Name = nameof(PencilToolAutoClose),
            StartupValue = Misc.GetRegistryPreference(nameof(PencilToolAutoClose), true),
            ValueChangedCallbackImpl = (RegistrySetting sender, bool oldValue, bool newValue) =>
            {
                // Updating StartupValue right away keeps the setting object current before the
                // deferred save runs.
                sender.StartupValue = newValue;

                // The save is queued at Loaded priority, so it runs after pending higher-priority
                // dispatcher work.
                mw.Dispatcher.InvokeAsync(() =>
                {
                    ContextBarItem.ReDispatchAndExecute(() =>
                    {
                        Debug.Assert(mw == Misc.GetActiveMainWindow());
                        Misc.SetRegistryPreference(nameof(PencilToolAutoClose), newValue);
                    });
                }, DispatcherPriority.Loaded);
            }
        },
        iconName: "UnfilledClosedLine",
        tooltipText: "Automatically close path when cursor goes near original starting point of the path.")
        { }
    }
}
