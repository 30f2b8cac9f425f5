using System.Globalization;
using System.Windows.Media;

namespace Velmelia.Interop.Persona.Units
{
    public partial class SliderRangeTypeConverter
    {
        /// <summary>
        /// The reverse of ToString: the text is read as a PointCollection, and each point
        /// (Delta, Steps) becomes one range, in order.
        /// </summary>
        public static RangeCollection FromString(string text, CultureInfo cultureInfo)
        {
            RangeCollection list = new RangeCollection();
            foreach (System.Windows.Point p in PointCollection.Parse(text))
            {
                list.Add(new SliderRange(p.Y, p.X));
            }
            return list;
        }
    }
}
