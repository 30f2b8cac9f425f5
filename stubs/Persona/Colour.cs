// Stands in for the native engine: the colour value that the engine holds and converts between
// colour spaces. The stand-in converts nothing; a component query answers zero; a tint is kept.
using System.ComponentModel;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Colours
{
    public abstract class Colour : INotifyPropertyChanged
    {
        private readonly string m_name;
        private double m_alpha;
        private double m_tint = 1.0;

        protected Colour()
        {
        }

        protected Colour(Colour source)
        {
            if (source != null)
            {
                m_name = source.m_name;
                m_alpha = source.m_alpha;
                m_tint = source.m_tint;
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

        /// <summary>
        /// How strongly a global colour is laid down, from 0 to 1; full strength until set.
        /// </summary>
        public double Tint
        {
            get { return m_tint; }
            set { m_tint = value; }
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

        /// <summary>
        /// The engine makes the colour of a fill (its first stop, for a gradient); the stand-in
        /// makes none, as it converts nothing.
        /// </summary>
        public static Colour Make(IFillDataSource fill, bool A_1)
        {
            return null;
        }

        /// <summary>
        /// The engine makes a copy of the colour in the colour space, without the profiles; the
        /// stand-in makes none, as it converts nothing.
        /// </summary>
        public static Colour Make(ColourSpace colourSpace, Colour colour)
        {
            return null;
        }

        /// <summary>
        /// The engine makes a solid fill of the colour; the stand-in's fill keeps the colour.
        /// </summary>
        public IFillDataSource GetFill(Velmelia.Interop.Persona.UserInterface.ColourProfiles profiles)
        {
            return new FillDataSource(profiles, this);
        }

        /// <summary>
        /// The engine maps the colour to the screen through the profiles; the stand-in has no
        /// colour management, so it gives the colour as it is.
        /// </summary>
        public System.Windows.Media.Color GetWPFColour(Velmelia.Interop.Persona.UserInterface.ColourProfiles profiles)
        {
            return WPFColour;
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
