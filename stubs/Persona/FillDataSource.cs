// Stands in for the native engine: a fill as the engine holds it (a solid colour, a gradient or a
// hatch, with its global, spot and overprint marks), made from a colour and its profiles. The
// engine is not here: the stand-in keeps the colour it is made from or given, and the native fill
// it is handed; a fill made from a colour is solid, and none when it has no colour or a colour of
// none. It marks nothing as spot, overprint or registration, and stepping it changes nothing.
using Velmelia.Interop.Persona.Colours;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Interop.Persona.Data
{
    public unsafe class FillDataSource : IFillDataSource
    {
        private Colour m_colour;
        private ColourProfiles m_profiles;
        private Kernel.kpl* m_fill;
        private bool m_isGlobal;

        public FillDataSource(ColourProfiles profiles, Colour colour)
        {
            m_profiles = profiles;
            m_colour = colour;
        }

        /// <summary>
        /// The engine steps the fill by distance through its neighbouring colours (backwards when
        /// inverted); the stand-in gives the fill back as it is.
        /// </summary>
        public static IFillDataSource Lerp(IFillDataSource fill, double distance, bool invert)
        {
            return fill;
        }

        public void FromColour(Colour col, ColourProfiles profiles)
        {
            m_colour = col;
            m_profiles = profiles;
        }

        /// <summary>
        /// The engine turns a fill of none into a colour only when allowed; the stand-in gives
        /// back the colour it keeps.
        /// </summary>
        public Colour ToColour(bool allowNone)
        {
            return m_colour;
        }

        public Kernel.kpl* GetFill(Kernel.kpl* p0)
        {
            if (m_fill != null && p0 != null)
                *p0 = *m_fill;
            return p0;
        }

        public void SetFill(Kernel.kpl* fill)
        {
            m_fill = fill;
        }

        public void MakeGlobal(Colour globalDonor, ColourProfiles profiles)
        {
            m_colour = globalDonor;
            m_profiles = profiles;
            m_isGlobal = true;
        }

        public FillType GetFillType()
        {
            return IsNone ? FillType.None : FillType.Solid;
        }

        public double GetRotation()
        {
            return 0;
        }

        public bool IsTransparency
        {
            get { return false; }
        }

        public bool IsRegistration
        {
            get { return false; }
        }

        public bool IsGlobal
        {
            get { return m_isGlobal; }
        }

        public bool IsOverprint
        {
            get { return false; }
        }

        public bool IsSpot
        {
            get { return false; }
        }

        public bool IsGlobalSpot
        {
            get { return false; }
        }

        public bool IsNone
        {
            get { return m_colour == null || m_colour is ColourNone || m_colour.IsNone; }
        }
    }
}
