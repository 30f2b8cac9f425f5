/*
 * Backs a StudioLink page with a buy command, availability and button flags, and state text for
 * each of two products, designer and photo. Once Initialise wires each command to its handler,
 * running a command opens a product link through the shell. The link is chosen from the current
 * application's store and beta flags. The handler then invokes CloseAction, so whoever set it can
 * dismiss the page.
 */
using System;
using System.Diagnostics;
using Velmelia.Interop.Persona.Commands;
using Velmelia.WinRT;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data for a StudioLink page
    /// </summary>
    public class StudioLinkDataSource : DataSource
    {
        private DelegateCommand m_buyDesignerCommand;
        private DelegateCommand m_buyPhotoCommand;
        private bool m_isDesignerAvaialable;
        private bool m_isPhotoAvaialable;
        private bool m_isDesignerButtonEnabled;
        private bool m_isPhotoButtonEnabled;
        Action m_closeAction;
        private StudioLinkState m_designerState;
        private StudioLinkState m_photoState;

        /// <summary>
        /// The commands are created here rather than in a constructor, so BuyDesignerCommand and
        /// BuyPhotoCommand return null until this runs. Calling it again replaces both command
        /// objects.
        /// </summary>
        public void Initialise()
        {
            m_buyDesignerCommand = new DelegateCommand(OnBuyDesigner);
            m_buyPhotoCommand = new DelegateCommand(OnBuyPhoto);
        }

        /// <summary>
        /// The state text is recomputed from the stored state on every read, not cached.
        /// </summary>
        public string DesignerStateText => StudioLinkStates.SubscriptionStateToString(m_designerState);
        public string PhotoStateText => StudioLinkStates.SubscriptionStateToString(m_photoState);
        public virtual DelegateCommand BuyDesignerCommand { get { return m_buyDesignerCommand; } }
        public virtual DelegateCommand BuyPhotoCommand { get { return m_buyPhotoCommand; } }
        public virtual bool IsDesignerAvailable { get { return m_isDesignerAvaialable; } }
        public virtual bool IsPhotoAvailable { get { return m_isPhotoAvaialable; } }
        public virtual bool IsDesignerButtonEnabled { get { return m_isDesignerButtonEnabled; } }
        public virtual bool IsPhotoButtonEnabled { get { return m_isPhotoButtonEnabled; } }
        /// <summary>
        /// CloseAction may stay null, and the buy handlers then skip closing.
        /// </summary>
        public virtual Action CloseAction { get { return m_closeAction; } set { m_closeAction = value; } }

        /// <summary>
        /// The command argument is ignored. Exactly one link opens, and the store check comes
        /// before the beta check, so a build flagged as both gets the store link.
        /// </summary>
        private void OnBuyDesigner(object @object)
        {
            if (Application.Current.IsMicrosoftStore)
            {
                Process.Start(new ProcessStartInfo("https://go.vendor.example/studiolink-win-msstore-designer") { UseShellExecute = true });
            }
            else if (Application.Current.IsBeta)
            {
                Process.Start(new ProcessStartInfo("https://go.vendor.example/studiolink-win-beta-designer") { UseShellExecute = true });
            }
            else
            {
                Process.Start(new ProcessStartInfo("https://go.vendor.example/studiolink-win-directstore-designer") { UseShellExecute = true });
            }
            // Closing runs only after the launch, so if Process.Start throws, the page stays open.
            CloseAction?.Invoke();
        }

        /// <summary>
        /// Same link choice and close order as OnBuyDesigner, using the photo links.
        /// </summary>
        private void OnBuyPhoto(object @object)
        {
            if (Application.Current.IsMicrosoftStore)
            {
                Process.Start(new ProcessStartInfo("https://go.vendor.example/studiolink-win-msstore-photo") { UseShellExecute = true });
            }
            else if (Application.Current.IsBeta)
            {
                Process.Start(new ProcessStartInfo("https://go.vendor.example/studiolink-win-beta-photo") { UseShellExecute = true });
            }
            else
            {
                Process.Start(new ProcessStartInfo("https://go.vendor.example/studiolink-win-directstore-photo") { UseShellExecute = true });
            }
            CloseAction?.Invoke();
        }
    }
}
