using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Reflection;

namespace Velmelia.Interop.Persona.Units
{
    /// <summary>
    /// A collection of SliderRange objects, used to restrict the steps a slider
    /// makes as a user slides it up
    /// </summary>
    [DefaultMember("Item"), TypeConverter(typeof(SliderRangeTypeConverter))]
    public class RangeCollection : ObservableCollection<SliderRange>
    {
        /// <summary>
        /// Add a new SliderRange
        /// </summary>
        /// <param name="value"> value of the next range </param>
        /// <param name="step"> amount each tick moves </param>
        public void AddRangeToValue(double value, int step)
        {
            double total = 0;
            foreach (SliderRange s in this)
            {
                double range = s.Steps;
                total += s.Delta * range;
            }

            // The new range needs enough steps to reach value from the end of the earlier ranges.
            // With existing ranges 10 steps of 2 and 5 steps of 4, the total is 40; adding value
            // 100 with step 5 gives (100 - 40) / 5 = 12 steps. The count can be fractional or
            // negative, and a step of 0 divides by zero.
            Add(new SliderRange((value - total) / step, step));
        }
    }
}
