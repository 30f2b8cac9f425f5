/*
 * Drives a help panel that switches between a home view and a chat view over a
 * GenAIHelpDataSource, which the constructor creates and keeps as the DataContext. Commands
 * exposed to XAML call the page's handlers. Asking sends any pending question and moves to Ask,
 * while going home resets the chat, hides it and returns to Home. The feature request and bug
 * report commands each open a modal FeedbackSubmissionDialog. Page changes are published through
 * PropertyChanged so that bound views can follow them.
 */
using Velmelia.Affinity.UI.Dialogs;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Windows.UI;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Studio
{
    public partial class GenAIHelpPage : Border, Velmelia.Windows.UI.Studio.Controls.IStudioContextMenu, INotifyPropertyChanged
    {
        public enum Pages
        {
            Home,
            Ask
        }

        private Pages m_page;

        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even when the value is unchanged.
        /// </summary>
        public Pages Page
        {
            get { return m_page; }
            set
            {
                m_page = value;
                OnPropertyChanged("Page");
            }
        }

        public Velmelia.Interop.Persona.Commands.DelegateCommand AskCommand
        {
            // Each read builds a new DelegateCommand around the handler, so bindings never share
            // one command instance.
            get { return new Velmelia.Interop.Persona.Commands.DelegateCommand(OnAsk); }
        }

        public Velmelia.Interop.Persona.Commands.DelegateCommand HomeCommand
        {
            get { return new Velmelia.Interop.Persona.Commands.DelegateCommand(OnHome); }
        }

        public Velmelia.Interop.Persona.Commands.DelegateCommand FeatureRequestCommand
        {
            get { return new Velmelia.Interop.Persona.Commands.DelegateCommand(OnFeatureRequest); }
        }

        public Velmelia.Interop.Persona.Commands.DelegateCommand BugReportCommand
        {
            get { return new Velmelia.Interop.Persona.Commands.DelegateCommand(OnBugReport); }
        }

        public Velmelia.Interop.Persona.Commands.DelegateCommand RestartChatCommand
        {
            get { return new Velmelia.Interop.Persona.Commands.DelegateCommand(OnRestartChat); }
        }


        /// <summary>
        /// Getter / setter for data source
        /// </summary>
        public Interop.Persona.Data.GenAIHelpDataSource DataSource
        {
            // DataContext is the only storage, so XAML bindings and this property always see the
            // same data source object.
            get { return (Interop.Persona.Data.GenAIHelpDataSource)DataContext; }
            private set { DataContext = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public GenAIHelpPage()
        {
            InitializeComponent();

            DataSource = new Velmelia.Interop.Persona.Data.GenAIHelpDataSource();
            // Initialise runs after the assignment, so the data source is already the DataContext
            // when it is initialised.
            DataSource.Initialise();

            Page = Pages.Home;
        }

        private void OnAsk(object parameter)
        {
            DataSource.IsVisible = true;
            // The chat is shown and the page moves to Ask even when no question is pending. Send
            // only runs for a non-empty SendQuestion.
            if (!string.IsNullOrEmpty(DataSource.SendQuestion))
            {
                DataSource.Send();
            }

            Page = Pages.Ask;
        }

        private void OnHome(object parameter)
        {
            // Reverses OnAsk: the chat is reset and hidden before the page flips back to Home.
            DataSource.ResetChat();
            DataSource.IsVisible = false;
            Page = Pages.Home;
        }

        private void OnFeatureRequest(object parameter)
        {
            FeedbackSubmissionDialog dialog = new FeedbackSubmissionDialog();
            dialog.ShowDialog();
        }

        private void OnBugReport(object parameter)
        {
            FeedbackSubmissionDialog dialog = new FeedbackSubmissionDialog();
            // Bug mode must be set before ShowDialog, because ShowDialog blocks until the dialog
            // closes.
            dialog.DataSource.IsInBugMode = true;
            dialog.ShowDialog();
        }

        private void OnRestartChat(object parameter)
        {
            DataSource.RestartChat();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propName));
            }
        }

        #region IStudioContextMenu

        public ContextMenu GetContextMenu()
        {
            // Every call returns the same ContextMenu instance from the page's resources, with its
            // Tag pointing back at this page.
            var cm = (ContextMenu)Resources["ContextMenu"];

            // Set the Tag of the menu to be this object.
            cm.Tag = this;
            return cm;
        }

        #endregion
    }
}
