/*
 * Menu commands that show or hide one studio page, identified by a numeric UID, with a checked
 * state that mirrors the page's visibility. The checked state comes from finding the page in the
 * current workspace's window profile, and the first page found is watched for IsVisible changes
 * that call UpdateIsChecked. Executing shows or hides the page according to IsChecked and reports
 * the change, with a trigger string, to WorkspacePageFactory.
 */
using Velmelia.Affinity.Services;
using Velmelia.Affinity.Workspaces;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Workspaces;
using Velmelia.Windows.UI.Studio;
using System;
using System.ComponentModel;

namespace Velmelia.Affinity.Commands
{
    public class TogglePageVisibilityCommand : Command
    {
        private IPageDescriptor m_descriptor;
        private string m_trigger;

        /// <summary>
        /// Guards Register so the IsVisible handler is added at most once per command instance.
        /// </summary>
        private bool m_isRegistered = false;

        public TogglePageVisibilityCommand(string uid)
        {
            // The UID arrives as a decimal string; Convert.ToUInt32 throws FormatException or
            // OverflowException for text that is not a non-negative number within uint range.
            var iuid = Convert.ToUInt32(uid);

            m_descriptor = new IPageDescriptor(iuid);
            m_trigger = "";
        }

        public TogglePageVisibilityCommand(string uid, string trigger)
        {
            var iuid = Convert.ToUInt32(uid);

            m_descriptor = new IPageDescriptor(iuid);
            m_trigger = trigger;
        }

        public uint UID
        {
            get { return m_descriptor.UID; }
        }

        /// <summary>
        /// The title of the command's page.
        /// </summary>
        public override string Text => GetService<PageService>().FindStudioPage(m_descriptor.UID)?.Title;

        public override bool IsCheckable => true;

        public override bool CanExecute(object parameter)
        {
            var app = Application.Current;
            return (app.InterfaceBindings != null && app.InterfaceBindings.StudioVisible);
        }
        
        public override void ExecuteShortcut(object parameter)
        {
            // Keyboard shortcuts report the trigger "shortcut", while menu execution passes the
            // trigger given at construction, which is empty for the single-argument constructor.
            Execute(parameter, "shortcut");
        }

        public override void Execute(object parameter)
        {
            Execute(parameter, m_trigger);
        }
        
        void Execute(object parameter, string trigger)
        {
            PageService cs = Application.Current.GetService<PageService>();

            StudioPage page = cs.FindStudioPage(m_descriptor.UID);
            if (page != null)
            {
                Register(page);

                // Acts on IsChecked as it stands when Execute runs: true shows the page and brings
                // it to the front, and anything else, false or null, hides it.
                if (IsChecked == true)
                {
                    page.ShowInFront();
                    WorkspacePageFactory.OnPageVisibilityChanged(page, new StudioPageVisibilityEventArgs() { Trigger = trigger }, true);
                }
                else
                {
                    page.Hide();
                    WorkspacePageFactory.OnPageVisibilityChanged(page, new StudioPageVisibilityEventArgs() { Trigger = trigger }, false);
                }
            }
        }

        protected override bool? ValidateIsChecked()
        {
            PageService cs = Application.Current.GetService<PageService>();
            // A UID with no registered page type yields unchecked without searching the profile.
            Type type = cs.GetPageTypeFromUID(m_descriptor.UID);
            if (type != null)
            {
                WindowProfile profile = ((Workspace) Application.Current.GetService<IWorkspaceOwnerService>().CurrentWorkspace).WindowProfile;

                // The page is looked up in the current workspace's WindowProfile by UId, unlike
                // Execute, which asks PageService; a page absent from the profile reads as
                // unchecked.
                StudioPage page = profile.Find(x =>
                {
                    if (x is StudioPage)
                    {
                        StudioPage p = x as StudioPage;
                        return p !=null && p.UId == m_descriptor.UID;
                    }
                    else
                        return false;
                }) as StudioPage;

                if(page !=null)
                {
                    Register(page);
                    return page.IsVisible;
                }
                else
                    return false;
            }

            return false;
        }

        void StudioPage_IsVisibleChanged(object sender, EventArgs e)
        {
            UpdateIsChecked();
        }

        void Register(StudioPage page)
        {
            // Only the first page passed in is subscribed; later calls return at once, even if
            // given another StudioPage instance.
            if (m_isRegistered == true)
                return;

            var descriptor = DependencyPropertyDescriptor.FromProperty(StudioObject.IsVisibleProperty, typeof(StudioPage));
            descriptor.AddValueChanged(page, StudioPage_IsVisibleChanged);

            m_isRegistered = true;
        }
    }

    public class ToggleCharacterPageVisibilityCommand : TogglePageVisibilityCommand
    {
        public ToggleCharacterPageVisibilityCommand() :
            base(1130918480u.ToString(), "") { }
    }

    public class ToggleTypographyPageVisibilityCommand : TogglePageVisibilityCommand
    {
        public ToggleTypographyPageVisibilityCommand() :
           base(1332761680u.ToString(), "") { }
    }

    public class ToggleDataMergePageVisibilityCommand : TogglePageVisibilityCommand
    {
        public ToggleDataMergePageVisibilityCommand() :
            base(1148480848u.ToString(), "") { }
    }
}
