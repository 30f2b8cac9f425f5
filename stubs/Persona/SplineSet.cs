// Stands in for the native engine: the spline sets that the engine's curve and ramp editors hold.
// It keeps what it is given and computes nothing.
using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Data
{
    public class Spline
    {
        private readonly List<double> m_x = new List<double>();
        private readonly List<double> m_y = new List<double>();

        public int GetCount()
        {
            return m_x.Count;
        }

        public double GetX(int index)
        {
            return index < m_x.Count ? m_x[index] : 0.0;
        }

        public double GetY(int index)
        {
            return index < m_y.Count ? m_y[index] : 0.0;
        }

        public void SetX(int index, double value)
        {
            Grow(index);
            m_x[index] = value;
        }

        public void SetY(int index, double value)
        {
            Grow(index);
            m_y[index] = value;
        }

        private void Grow(int index)
        {
            while (m_x.Count <= index)
            {
                m_x.Add(0.0);
                m_y.Add(0.0);
            }
        }
    }

    public class SplineSet
    {
        private readonly List<Spline> m_items;

        public SplineSet(SplineSet source)
        {
            m_items = source != null ? new List<Spline>(source.m_items) : new List<Spline>();
            Maximum = source != null ? source.Maximum : 0.0;
        }

        public List<Spline> Items
        {
            get { return m_items; }
        }

        public double Maximum { get; set; }

        /// <summary>
        /// The engine mirrors the curves; the stand-in has no curve geometry to mirror.
        /// </summary>
        public void FlipHorizontally()
        {
        }
    }
}
