using System.ComponentModel;

namespace Velmelia.Interop.Persona.Models
{
    /// <summary>
    /// Base of the models behind the pages of a dialog. A page is set up for the book or for the
    /// document that the dialog works on; a page with nothing to set up keeps the empty defaults.
    /// </summary>
    public abstract class DialogModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void Initialise(Velmelia.Interop.Persona.Data.BookEntry book)
        {
        }

        public virtual void Initialise(Document document)
        {
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
