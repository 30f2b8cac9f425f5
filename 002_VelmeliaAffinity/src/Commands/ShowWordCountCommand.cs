using System;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Shows or hides the word count of the status area: flips the ShowWordCount setting and tells
    /// the word count control, which listens for ShowWordCountChanged.
    /// </summary>
    public class ShowWordCountCommand : Command
    {
        public override bool IsCheckable
        {
            get { return true; }
        }

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        public override void Execute(object parameter)
        {
            ApplicationSettings settings = Application.Current.GetSettings<ApplicationSettings>();
            settings.ShowWordCount = !settings.ShowWordCount;
            (Application.Current.GetService<INotificationService>() as NotificationService)?.Raise_ShowWordCountChanged(this, EventArgs.Empty);
            UpdateIsChecked();
        }

        protected override bool? ValidateIsChecked()
        {
            return Application.Current.GetSettings<ApplicationSettings>().ShowWordCount;
        }
    }
}
