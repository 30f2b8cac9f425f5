using Velmelia.Affinity.Services;
using Velmelia.Affinity.UI.Studio;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Windows.UI.Studio;
using System;
using System.ComponentModel;
namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// A command that toggles the visibility of the <see cref="StudioPage"/> hosting a given content type.
    /// </summary>
    /// <typeparam name="PageType">The content type of the page to toggle visibility for.</typeparam>
    public class TogglePageVisibilityCommand<PageType> : Command
    {
        #region Private Members
        /// <summary>
        /// Ensures the visibility listener is added only once for the lifetime of this command.
        /// </summary>
        private bool m_isRegistered;
        #endregion
        #region Constructors
        protected TogglePageVisibilityCommand()
        {
        }
        #endregion
        #region Command Overrides
        public override bool IsCheckable => true;
        public override bool CanExecute(object parameter)
        {
            // We can execute so long as the page type is valid for the page service
            if (Application.Current.InterfaceBindings == null)
                return false;
            // Disabled while the studio is hidden, even if the page is valid.
            if (!Application.Current.InterfaceBindings.StudioVisible)
                return false;
            return GetService<PageService>().IsPageValid(typeof(PageType).Name);
        }
        public override void Execute(object parameter)
        {
            // Find the page we manage
            StudioPage page = PageManager.Instance.WindowProfile.Find(x => x is StudioPage && x is StudioPage studioPage && studioPage.Content is PageType) as StudioPage;
            if (page != null)
            {
                // If checked, bring the page to the front, otherwise hide it
                if (IsChecked == true)
                    page.ShowInFront();
                else
                    page.Hide();
            }
        }
        /// <summary>
        /// Called to refresh the checked state, and on first finding the page it also hooks
        /// visibility changes so later show or hide calls update the check mark.
        /// </summary>
        protected override bool? ValidateIsChecked()
        {
            // Find the page we manage
            StudioPage page = GetService<PageService>().FindStudioPage<PageType>(false);
            if (page != null)
            {
                // Make sure we're registered with any property changes
                Register(page);
                // If the page is visible, we're checked
                return page.IsVisible;
            }
            // If we don't find it, we're not checked
            return false;
        }
        #endregion
        #region Private Methods
        private void StudioPage_IsVisibleChanged(object sender, EventArgs e)
        {
            UpdateIsChecked();
        }
        private void Register(StudioPage page)
        {
            if (m_isRegistered)
            {
                return;
            }
            // Only the first page found is tracked; if that page is later replaced, the new one is
            // not listened to.
            DependencyPropertyDescriptor.FromProperty(StudioPage.IsVisibleProperty, typeof(StudioPage)).AddValueChanged(page, StudioPage_IsVisibleChanged);
            m_isRegistered = true;
        }
        #endregion
    }
}
