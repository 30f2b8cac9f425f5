// Stands in for the native engine: the parameters of a document's grid (its axes, the rules drawn
// between them and whether it is planar or three-axis) as the engine reads them from the grid and
// axis settings, and the engine's projection of a direction in the grid's plane onto the spread.
// The engine is not here: no grid is read, so every parameter stays as it was made (no axis, no
// rule) and the projection gives no direction.
using System.Windows;

namespace Velmelia.Interop.Persona.Data
{
    public class GridAndPlanarParams
    {
        /// <summary>
        /// In which pass the horizontal rule is drawn: 0 faint, 1 bold, any other value not at all.
        /// </summary>
        public int AddHorzRule { get; }

        public int AddVertRule { get; }

        public int AddIntermediatesRule { get; }

        public int AddUpRule { get; }

        public bool IsThreeAxis { get; }

        public bool IsPlanar { get; }

        public int IntermediateDivisions { get; }

        public Vector Axis0 { get; }

        public Vector Axis1 { get; }

        public Vector Axis0Unit { get; }

        public Vector Axis1Unit { get; }

        public Vector UnitUp { get; }

        /// <summary>
        /// The engine turns the direction at the angle (in radians) in the grid's plane, on the
        /// side given by the sign, into a direction on the spread; the stand-in gives none.
        /// </summary>
        public Vector CalculatePlaneToSpread(double angle, double sign)
        {
            return new Vector();
        }
    }
}
