/*
 * Holds a single page name and raises PropertyChanged only when a different string is assigned.
 */
using System.ComponentModel;

namespace Velmelia.Interop.Persona.Data
{
    public class PlaceToolPageViewModel : INotifyPropertyChanged
    {
        private string m_name;

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual string Name
        {
            get { return m_name; }
            set
            {
                // String != compares contents, so assigning an equal string, or null over null,
                // raises no notification.
                if (m_name != value)
                {
                    m_name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
    }
}
