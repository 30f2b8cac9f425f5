/*
 * Provides a checked view command for the canvas menu and toolbar that calls UpdateState whenever
 * the interop service raises its tool-parameters-changed notification. The constructor subscribes
 * to that notification on the application-wide InteropService, and Dispose unsubscribes. Instances
 * must be disposed to stop receiving updates, because the service's event keeps a reference to
 * each subscribed instance.
 */
using System;
using System.Windows;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Extensibility;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// ShowRotationCentreCommand command.
    /// </summary>
    /// <seealso cref="CheckedViewCommand" />
    /// <seealso cref="IDisposable" />
    /// <remarks>
    /// This command is registered with the plugin subsystem by MenuItemManager thanks to the attribute below.
    /// </remarks>
    [ExtensibilityEntryPoint(MenuPath = "Commands/MenuGroup_Main/Group_Canvas/Group_Utilities", MenuOrder = 2, MenuText = "Velmelia.Interop.Persona.Commands.ShowRotationCentreCommand",
                                     ToolbarPath = "Toolbars/MenuGroup_Toolbar/Group_Canvas", ToolbarText = "Velmelia.Interop.Persona.Commands.ShowRotationCentreCommand",
                                     ShortcutKey = "ShowWorkspaceRulers")]
    internal class ShowRotationCentreCommand : CheckedViewCommand, IDisposable
    {
        public ShowRotationCentreCommand()
        {
            // Each new instance adds its own handler here, and without a matching Dispose the
            // service keeps calling UpdateState on it.
            Application.Current.GetService<InteropService>().ToolParametersChangedNotification += InteropService_ToolParametersChangedNotification;
        }

        // Remove any event handlers this class attaches to.
        private void DetachEventHandlers()
        {
            Application.Current.GetService<InteropService>().ToolParametersChangedNotification -= InteropService_ToolParametersChangedNotification;
        }

        public override string IconName => "rotationcenter";

        #region Event handlers

        protected void InteropService_ToolParametersChangedNotification(object sender, ToolParametersChangedNotificationEventArgs e)
        {
            // The event arguments are not inspected, so any tool parameter change triggers a state
            // update.
            UpdateState();
        }

        #endregion

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DetachEventHandlers();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
