
namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// The gradient converters and sliders set a stop's components by the names x1 to x4, the names
    /// that RasterColour's four-component constructor takes; they are the stop's Component1 to
    /// Component4.
    /// </summary>
    public static class RasterColourComponents
    {
        extension(RasterColour colour)
        {
            public double x1
            {
                get { return colour.Component1; }
                set { colour.Component1 = value; }
            }

            public double x2
            {
                get { return colour.Component2; }
                set { colour.Component2 = value; }
            }

            public double x3
            {
                get { return colour.Component3; }
                set { colour.Component3 = value; }
            }

            public double x4
            {
                get { return colour.Component4; }
                set { colour.Component4 = value; }
            }
        }
    }
}
