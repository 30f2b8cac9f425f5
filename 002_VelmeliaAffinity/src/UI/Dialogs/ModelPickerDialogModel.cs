using System.Collections.Generic;
using Velmelia.Interop.Persona.Services;
using DelegateCommand = Velmelia.Interop.Persona.Commands.DelegateCommand;
using System.Windows.Media.Imaging;
using Velmelia.Windows;
using Application = Velmelia.Interop.Persona.Application;

// ReSharper disable StringLiteralTypo
namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// This model provides a dialog model for the model picker dialog.
    /// </summary>
    public class ModelPickerDialogModel : NotifyPropertyChanged
    {
        #region Member Variables

        private string title;
        private string acceptText;
        private string instructions;
        private List<string> models;
        private int selectedModel;
        private BitmapSource thumbnail;
        #endregion

        #region Properties

        /// <summary>
        /// The title shown at the top of the dialog.
        /// </summary>
        public string Title
        {
            get => title;
            // Unlike the rasterise model, these setters raise a change notification even when the
            // value is unchanged.
            set
            {
                title = value;
                OnPropertyChanged("Title");
            }
        }

        /// <summary>
        /// The text for the apply button.
        /// </summary>
        public string AcceptText
        {
            get => acceptText;
            set
            {
                acceptText = value;
                OnPropertyChanged("AcceptText");
            }
        }

        /// <summary>
        /// Text to show at the bottom explaining how to use the dialog.
        /// </summary>
        public string Instructions
        {
            get => instructions;
            set
            {
                instructions = value;
                OnPropertyChanged("Instructions");
            }
        }

        /// <summary>
        /// Portal to browser to report issues with this feature.
        /// </summary>
        public DelegateCommand ReportIssueCommand => new(OnReportIssue);
        private void OnReportIssue(object parameter)
        {
            // The issue-report page opens in the application's browser service, with the
            // application name passed alongside the URL.
            IUserInterfaceService service = Velmelia.Interop.Persona.Application.Current.GetService<IUserInterfaceService>();
            service.ShowBrowser(Application.Current.WelvilorAIDisclaimerReportUrl, Application.Current.Name);
        }

        /// <summary>
        /// The list of models to choose from.
        /// </summary>
        public List<string> Models
        {
            get => models;
            set
            {
                // The list is held by reference, so items added to it later raise no notification
                // for the view.
                models = value;
                OnPropertyChanged("Models");
            }
        }

        /// <summary>
        /// The user's chosen model, used as the default when presenting the dialog.
        /// </summary>
        public int SelectedModel
        {
            // This index points into Models; the dialog constructor seeds it with the caller's
            // default.
            get => selectedModel;
            set
            {
                selectedModel = value;
                OnPropertyChanged("SelectedModel");
            }
        }

        /// <summary>
        /// The thumbnail to show at the top of the dialog.
        /// </summary>
        public BitmapSource Thumbnail
        {
            get => thumbnail;
            set
            {
                thumbnail = value;
                OnPropertyChanged("Thumbnail");
            }
        }
        #endregion
    }
}
