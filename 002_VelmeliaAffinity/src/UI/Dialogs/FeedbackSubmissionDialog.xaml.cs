/*
 * Shows a feedback form whose work is done by a FeedbackSubmissionDialogDataSource. Before that
 * source is built, the constructor may offer a pending update once per process; if the user takes
 * the update, construction stops early. The constructor then wires the source's success, queued,
 * failure and cancel events to closing the dialog or showing messages, and installs it as
 * DataContext. The dialog raises its own PropertyChanged for view state that the source does not
 * track: the description placeholder and the drag highlight shown while files are dragged over it.
 */
namespace Velmelia.Affinity.UI.Dialogs
{
    using Velmelia.Interop.Persona.Data;
    using Velmelia.Interop.Persona.Services;
    using DelegateCommand = Velmelia.Interop.Persona.Commands.DelegateCommand;
    using Application = Velmelia.Affinity.Application;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;

    public partial class FeedbackSubmissionDialog : AffinityDialog, INotifyPropertyChanged
    {
        /// <summary>
        /// Static, so it is shared by every instance for the process lifetime; it is set before the
        /// prompt, so the warning appears at most once even if the user declines.
        /// </summary>
        private static bool HasWarnedAboutAvailableUpdatesThisSession = false;

        public FeedbackSubmissionDialogDataSource DataSource
        {
            get
            {
                return (FeedbackSubmissionDialogDataSource)this.DataContext;
            }
            private set
            {
                this.DataContext = value;
            }
        }

        public FeedbackSubmissionDialog()
        {
            this.InitializeComponent();

            if(!HasWarnedAboutAvailableUpdatesThisSession && Application.Current.HasPendingUpdate)
            {
                HasWarnedAboutAvailableUpdatesThisSession = true;
                // When the user accepts the update, the constructor returns before any data source
                // is created or any handler below is attached.
                if (WarnAboutUpdates())
                {
                    return;
                }
                // User has decided to ignore the warnings and proceed, don't ask again
            }
            
            // The data source is given this dialog instance.
            FeedbackSubmissionDialogDataSource dataSource = new FeedbackSubmissionDialogDataSource(this);

            // Success and queued outcomes both close the dialog first and then show a confirmation
            // message, differing only in the message resource.
            dataSource.FeedbackSuccess += () =>
            {
                this.Close();
                Application.Current.GetService<IUserInterfaceService>().ShowMessage(Application.Current.GetString("FeedbackSubmissionDialog_Title"), Application.Current.GetString("FeedbackSubmissionDialog_SuccessMessage"));
            };

            dataSource.FeedbackQueued += () =>
            {
                this.Close();
                Application.Current.GetService<IUserInterfaceService>().ShowMessage(Application.Current.GetString("FeedbackSubmissionDialog_Title"), Application.Current.GetString("FeedbackSubmissionDialog_QueuedMessage"));
            };

            // Failure leaves the dialog open and shows a Yes/No error whose text gets the reason
            // through string.Format, with buttons labelled by the FailedAction and Cancel
            // resources.
            dataSource.FeedbackFailed += (string reason) =>
            {
                var response = Application.Current.GetService<IUserInterfaceService>().ShowMessage(Application.Current.GetString("FeedbackSubmissionDialog_Title"), string.Format(Application.Current.GetString("FeedbackSubmissionDialog_FailedMessage"), reason), MessageChoice.YesNo, MessageIcon.Error, new string[] { Application.Current.GetString("FeedbackSubmissionDialog_FailedAction"), Application.Current.GetString("Cancel") });
                if (response == MessageChoice.SecondChoice)
                {
                    // Open the feedback form in the browser instead
                    Application.Current.ShowBrowserWithTracking(Application.Current.FeedbackUrl, Velmelia.Interop.Persona.Services.CloudServicesHelpers.TrackedWebPageId.FeedbackForm);
                }
            };

            // Cancellation only closes the dialog, with no message.
            dataSource.FeedbackCancelled += () =>
            {
                this.Close();
            };

            // Assigned last, so the source becomes DataContext only after all four handlers are
            // attached.
            DataSource = dataSource;
        }

        /// <summary>
        /// Expression-bodied, so each read builds a new dictionary and command; key "1" maps to a
        /// command that opens the feedback form in the browser.
        /// </summary>
        public Dictionary<string, DelegateCommand> SignInRequiredTextReferences => new Dictionary<string, DelegateCommand>
        {
            {"1", new DelegateCommand( _ =>
                {
                    Application.Current.ShowBrowserWithTracking(Application.Current.FeedbackUrl, Velmelia.Interop.Persona.Services.CloudServicesHelpers.TrackedWebPageId.FeedbackForm);
                })
            }
        };

        /// <summary>
        /// The placeholder depends on keyboard focus, which raises no change of its own, so focus
        /// changes on the description box re-raise it.
        /// </summary>
        private void TextBox_IsKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender == DescriptionTextBox)
                OnPropertyChanged("DescriptionPlaceholderVisibility");
        }

        public Visibility DescriptionPlaceholderVisibility
        {
            get
            {
                // Visible only when the text is empty and the box lacks keyboard focus; for
                // example, an empty but focused box gives Hidden.
                if (string.IsNullOrEmpty(DescriptionTextBox.Text) && (DescriptionTextBox.IsKeyboardFocused == false))
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// Warns the user that an update is available, returning true if they chose to update instead of sending feedback
        /// </summary>
        private bool WarnAboutUpdates()
        {
            // Returns true only when the answer is SecondChoice and PromptForUpdateIfAvailable
            // also returns true; any other answer returns false, so feedback continues.
            var response = Application.Current.GetService<IUserInterfaceService>().ShowMessage(Application.Current.GetString("FeedbackSubmissionDialog_Title"), Application.Current.GetString("FeedbackSubmissionDialog_UpdateAvailableMessage"), MessageChoice.YesNo, MessageIcon.Warning);
            if (response == MessageChoice.SecondChoice)
            {
                if (Application.Current.PromptForUpdateIfAvailable())
                {
                    return true;
                }
            }
            return false;
        }

        public bool IsDroppingAttachment
        {
            get
            {
                return isDroppingAttachment;
            }
            set
            {
                // Raises the change on every set, even when the value is unchanged.
                isDroppingAttachment = value;
                OnPropertyChanged("IsDroppingAttachment");
            }
        }

        private void OnDragOver(object sender, DragEventArgs e)
        {
            // A drag is accepted as Copy only when it carries a file drop that CanAddAttachments
            // approves; anything else gets None, and both paths mark the event handled.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] filenames = e.Data.GetData(DataFormats.FileDrop) as string[];
                if ((this.DataContext as FeedbackSubmissionDialogDataSource).CanAddAttachments(filenames, false))
                {
                    IsDroppingAttachment = true;
                    e.Effects = DragDropEffects.Copy;
                    e.Handled = true;
                    return;
                }
            }
            e.Effects = DragDropEffects.None;
            e.Handled = true;
        }

        /// <summary>
        /// Leaving the window clears the highlight that OnDragOver turned on.
        /// </summary>
        private void OnDragLeave(object sender, DragEventArgs e) => IsDroppingAttachment = false;

        private void OnDrop(object sender, DragEventArgs e)
        {
            // The highlight is cleared and the files are passed to AddAttachments only when the
            // drop carries file data.
            if (e.Data != null && e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                IsDroppingAttachment = false;

                string[] filenames = e.Data.GetData(DataFormats.FileDrop) as string[];
                (this.DataContext as FeedbackSubmissionDialogDataSource).AddAttachments(filenames);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Does nothing when no listener is attached.
        /// </summary>
        private void OnPropertyChanged(string propName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }

        /// <summary>
        /// Backing field for IsDroppingAttachment.
        /// </summary>
        private bool isDroppingAttachment;
    }
}
