/*
 * Holds a name and a page as a bindable item. Each setter stores a new value and raises
 * PropertyChanged with the property's name, and assigning an equal string raises nothing.
 */
using System.ComponentModel;

namespace Velmelia.Interop.Persona.Data
{
	public class CrossReferenceTargetItem : INotifyPropertyChanged
    {
		public virtual event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			// The null-conditional call means that, with no subscribers, a change is stored
			// silently and never throws.
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

        private string m_name;
        private string m_page;

        public virtual string Name
        {
            get { return m_name; }
            set
            {
                if (m_name != value)
                {
                    m_name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        public virtual string Page
        {
            get { return m_page; }
            set
            {
                if (m_page != value)
                {
                    m_page = value;
                    OnPropertyChanged("Page");
                }
            }
        }
    }
}
