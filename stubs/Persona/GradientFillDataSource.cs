// Stands in for the native engine: a gradient fill as the engine edits it, a row of stops. The
// engine is not here: the stand-in keeps how many stops there are; where each stop sits, and how
// an added, copied or reversed stop is placed, is the engine's.
namespace Velmelia.Interop.Persona.Data
{
    public class GradientFillDataSource
    {
        private int m_count;

        public GradientFillDataSource()
        {
        }

        /// <summary>
        /// A copy with the same stops, so a changed gradient is a new reference for bindings.
        /// </summary>
        public GradientFillDataSource(GradientFillDataSource source)
        {
            m_count = source.m_count;
        }

        public int Count
        {
            get { return m_count; }
        }

        /// <summary>
        /// Adds a stop between the stop at index and the next one.
        /// </summary>
        public void InsertAfter(int index)
        {
            m_count++;
        }

        /// <summary>
        /// Adds a copy of the stop at index right after it.
        /// </summary>
        public void CopyAfter(int index)
        {
            m_count++;
        }

        public void DeleteAt(int index)
        {
            m_count--;
        }

        /// <summary>
        /// Turns the gradient end to end; the count of stops stays.
        /// </summary>
        public void Reverse()
        {
        }
    }
}
