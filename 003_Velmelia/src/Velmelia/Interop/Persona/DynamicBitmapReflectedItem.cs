/*
 * Holds one RasterImageSource and raises a "Source" property-changed notification when a different
 * value is stored, through either the property setter or SetSource.
 */
namespace Velmelia.Interop.Persona
{
    public class DynamicBitmapReflectedItem : ObservableObject2
    {
        private RasterImageSource m_source;

        public virtual RasterImageSource Source
        {
            get
            {
                return m_source;
            }
            set
            {
                SetSource(value, true);
            }
        }

        public void SetSource(RasterImageSource value, bool user)
        {
            // Assigning the current source again raises nothing; the user flag is ignored.
            if (m_source != value)
            {
                m_source = value;
                OnPropertyChanged("Source");
            }
        }

        private void OnSourceChanged(bool user)
        {
        }
    }
}
