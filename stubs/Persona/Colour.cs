// Stands in for the native engine: the colour value that the engine holds and converts between
// colour spaces. The stand-in converts nothing; a component query answers zero.
using System.ComponentModel;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Colours
{
    public abstract class Colour : INotifyPropertyChanged
    {
        private readonly string m_name;
        private double m_alpha;

        protected Colour()
        {
        }

        protected Colour(Colour source)
        {
            if (source != null)
            {
                m_name = source.m_name;
                m_alpha = source.m_alpha;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual ColourSpace ColourSpace
        {
            get { return default(ColourSpace); }
        }

        public string Name
        {
            get { return m_name; }
        }

        public double Alpha
        {
            get { return m_alpha; }
            set { m_alpha = value; }
        }

        public bool IsNone
        {
            get { return false; }
        }

        /// <summary>
        /// The engine converts the colour into the colour space; the stand-in converts nothing.
        /// </summary>
        public static Colour Convert(ColourSpace colourSpace, Colour colour, Velmelia.Interop.Persona.UserInterface.ColourProfiles profiles)
        {
            return null;
        }

        public System.Windows.Media.Color WPFColour
        {
            get { return default(System.Windows.Media.Color); }
        }

        public virtual object Clone()
        {
            return MemberwiseClone();
        }

        public virtual string ToString(RasterFormat format)
        {
            return string.Empty;
        }

        public double Get(Velmelia.Interop.Persona.UserInterface.ColourProfiles profiles)
        {
            return 0.0;
        }

        public double GetH(Velmelia.Interop.Persona.UserInterface.ColourProfiles profiles)
        {
            return 0.0;
        }

        public double GetS(Velmelia.Interop.Persona.UserInterface.ColourProfiles profiles)
        {
            return 0.0;
        }

        public double GetL(Velmelia.Interop.Persona.UserInterface.ColourProfiles profiles)
        {
            return 0.0;
        }

        public double GetR(Velmelia.Interop.Persona.UserInterface.ColourProfiles profiles)
        {
            return 0.0;
        }

        public double GetG(Velmelia.Interop.Persona.UserInterface.ColourProfiles profiles)
        {
            return 0.0;
        }

        public double GetB(Velmelia.Interop.Persona.UserInterface.ColourProfiles profiles)
        {
            return 0.0;
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
