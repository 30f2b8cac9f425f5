using System.ComponentModel;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// The base of the view models of a spread as the pages panel lists it; it tells bound views
    /// of each change.
    /// </summary>
    public class PagesPageSpreadViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
