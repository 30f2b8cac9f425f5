namespace Velmelia.Interop.Persona.Units
{
    /// <summary>
    /// One stretch of a slider: a number of steps, each moving the value by Delta. A
    /// RangeCollection lays its ranges end to end, so a slider can move finely near zero and in
    /// larger steps further up.
    /// </summary>
    public class SliderRange
    {
        private readonly double m_steps;
        private readonly double m_delta;

        public SliderRange(double steps, double delta)
        {
            m_steps = steps;
            m_delta = delta;
        }

        /// <summary>
        /// The number of steps in this range.
        /// </summary>
        public double Steps
        {
            get { return m_steps; }
        }

        /// <summary>
        /// The amount each step moves the value.
        /// </summary>
        public double Delta
        {
            get { return m_delta; }
        }
    }
}
