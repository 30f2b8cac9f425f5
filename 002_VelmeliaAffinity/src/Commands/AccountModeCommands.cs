/*
 * Lets the user switch the application-wide mode from a menu. Each of three checkable commands
 * assigns one ApplicationMode to Application.Current.AppMode and counts as checked while that
 * value holds, and AccountModeCommand presents them as its drop-down. Every constructor subscribes
 * to the InteropService mode-changed notification, so a single assignment refreshes the check
 * marks of all items and the container's caption, whether a command here or other code changed the
 * mode.
 */
using Velmelia.Affinity.Workspaces;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using System.Collections.Generic;
using System.Windows;

namespace Velmelia.Affinity.Commands
{
    public class AccountModeStandardCommand : Command
    {

        public AccountModeStandardCommand()
        {
            // Without this subscription the check mark would only reflect the mode at
            // construction; the handler re-runs ValidateIsChecked on every mode change.
            GetService<InteropService>().ApplicationModeChangedNotification += (sender, e) => { UpdateIsChecked(); };
        }

        public override void Execute(object parameter)
        {
            Application.Current.AppMode = Interop.Persona.Application.ApplicationMode.Standard;
        }

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        public override bool IsCheckable => true;

        protected override bool? ValidateIsChecked()
        {
            return Application.Current.AppMode == Interop.Persona.Application.ApplicationMode.Standard;
        }
    }

    public class AccountModeUltimateCommand : Command
    {
        public AccountModeUltimateCommand()
        {
            GetService<InteropService>().ApplicationModeChangedNotification += (sender, e) => { UpdateIsChecked(); };
        }

        public override void Execute(object parameter)
        {
            // This command assigns Learner, and ValidateIsChecked tests that same value, so it
            // shows as checked after running.
            Application.Current.AppMode = Interop.Persona.Application.ApplicationMode.Learner;
        }

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        public override bool IsCheckable => true;

        protected override bool? ValidateIsChecked()
        {
            return Application.Current.AppMode == Interop.Persona.Application.ApplicationMode.Learner;
        }
    }

    public class AccountModeProCommand : Command
    {
        public AccountModeProCommand()
        {
            GetService<InteropService>().ApplicationModeChangedNotification += (sender, e) => { UpdateIsChecked(); };
        }

        public override void Execute(object parameter)
        {
            // This command assigns Educator, and its check state tests that same value.
            Application.Current.AppMode = Interop.Persona.Application.ApplicationMode.Educator;
        }

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        public override bool IsCheckable => true;

        protected override bool? ValidateIsChecked()
        {
            return Application.Current.AppMode == Interop.Persona.Application.ApplicationMode.Educator;
        }
    }

    /// <summary>
    /// Acts as a container command for sub menu commands.
    /// </summary>
    public class AccountModeCommand : Command
    {
        public AccountModeCommand()
        {
            GetService<InteropService>().ApplicationModeChangedNotification += (sender, e) => { OnTextChanged(); UpdateIsChecked(); };
        }

        public override void Execute(object parameter)
        {
            /* Container command for the menu */
        }

        public override object DropDownContent
        {
            get
            {
                // The list is built anew on each read, and the submenu order is Standard, Pro,
                // Ultimate, with each item made from a command type.
                var contextMenuContent = new List<WorkspaceMenuItem>
                {
                    new WorkspaceMenuItem(typeof(AccountModeStandardCommand)),
                    new WorkspaceMenuItem(typeof(AccountModeProCommand)),
                    new WorkspaceMenuItem(typeof(AccountModeUltimateCommand))
                };

                return new WorkspaceMenuItem("ContextMenu", contextMenuContent);
            }
        }

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        public override string IconName
        {
            get { return null; } // no icon
        }

        public override string Text
        {
            // base.Text serves as a format string with the mode name as {0}, so a base text of
            // "Mode: {0}" in Educator mode yields "Mode: Educator". The constructor's
            // OnTextChanged call makes the caption get re-read after each mode change.
            get { return string.Format(base.Text, Application.Current.AppMode.ToString()); }
        }
    }
}
