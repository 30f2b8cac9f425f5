// Stands in for the native engine: a gradient fill as the engine edits it, a row of stops. The
// engine is not here: a stop is kept only by its position along the gradient (0 to 1), and the
// edits move, add and remove positions the way the gradient editor asks.
using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Data
{
    public class GradientFillDataSource
    {
        private readonly List<double> m_stops;

        public GradientFillDataSource()
        {
            m_stops = new List<double>();
        }

        /// <summary>
        /// A copy with the same stops, so a changed gradient is a new reference for bindings.
        /// </summary>
        public GradientFillDataSource(GradientFillDataSource source)
        {
            m_stops = new List<double>(source.m_stops);
        }

        public int Count
        {
            get { return m_stops.Count; }
        }

        /// <summary>
        /// Adds a stop halfway between the stop at index and the next one.
        /// </summary>
        public void InsertAfter(int index)
        {
            double next = index + 1 < m_stops.Count ? m_stops[index + 1] : m_stops[index];
            m_stops.Insert(index + 1, (m_stops[index] + next) / 2);
        }

        /// <summary>
        /// Adds a second stop at the place of the stop at index, right after it.
        /// </summary>
        public void CopyAfter(int index)
        {
            m_stops.Insert(index + 1, m_stops[index]);
        }

        public void DeleteAt(int index)
        {
            m_stops.RemoveAt(index);
        }

        /// <summary>
        /// Turns the gradient end to end: the last stop comes first, at the mirrored place.
        /// </summary>
        public void Reverse()
        {
            m_stops.Reverse();
            for (int i = 0; i < m_stops.Count; i++)
                m_stops[i] = 1 - m_stops[i];
        }
    }
}
