/*
 * Carries text to parse through a routed event, together with the unit context a handler needs:
 * base value, target unit type, constants and converter.
 */
using Velmelia.Interop.Persona.Units;
using System.Windows;

namespace Velmelia.Affinity.UI.Units
{
    public class ParseTextRoutedEventArgs : RoutedEventArgs
    {
        public ParseTextRoutedEventArgs(RoutedEvent e) : base(e)
        {

        }

        /// <summary>
        /// Settable, so a handler can hand the parsed value back through this same instance.
        /// </summary>
        public UnitValue Result { get; set; }

        public string ValueToParse { get; set; }

        public UnitValue BaseUnitValue { get; set; }

        public UnitType OutputUnitType { get; set; }

        public UnitConstants Constants { get; set; }

        public UnitValueConverter Converter { get; set; }
    }
}
