using Velmelia.Affinity;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services.CloudServicesHelpers;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Opens one page of the product's web site, telling the site which page of the program led
    /// there. A caption given to the constructor titles the error shown when the page can't open;
    /// without one the application's name does.
    /// </summary>
    public class ShowUrlWithTrackingCommand : Command
    {
        private readonly string m_errorCaption;
        private readonly string m_url;
        private readonly TrackedWebPageId m_pageId;

        public ShowUrlWithTrackingCommand(string url, TrackedWebPageId pageId)
            : this(null, url, pageId)
        {
        }

        public ShowUrlWithTrackingCommand(string errorCaption, string url, TrackedWebPageId pageId)
        {
            m_errorCaption = errorCaption;
            m_url = url;
            m_pageId = pageId;
        }

        /// <summary>
        /// Disabled when the configuration names no address for the page.
        /// </summary>
        public override bool CanExecute(object parameter)
        {
            return !string.IsNullOrEmpty(m_url);
        }

        public override void Execute(object parameter)
        {
            Application.Current.ShowBrowserWithTracking(m_url, m_pageId, m_errorCaption);
        }
    }
}
