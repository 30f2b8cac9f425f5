/*
 * Turns a bound colour profile and colour into a fill data source for display, and turns an edited
 * fill back into a colour while leaving the profile binding untouched.
 */
using System;
using System.Windows.Data;
using Velmelia.Interop.Persona.Colours;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Affinity.UI.Controls
{
    // The namespace Velmelia.Affinity.UI.Colour hides the colour type here.
    using Colour = Velmelia.Interop.Persona.Colours.Colour;

    public class ColourToFillConverter : IMultiValueConverter
    {
        /// <summary>
        /// The multi-binding must list the profile first and the colour second.
        /// </summary>
        private const int PARAM_PROFILE = 0;
        private const int PARAM_COLOUR = 1;
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            object result = null;

            // Anything other than a Colour, including null, yields a null result.
            if (values[PARAM_COLOUR] is Colour)
            {
                Colour colour = (Colour)values[PARAM_COLOUR];
                ColourProfiles profile = values[PARAM_PROFILE] as ColourProfiles;
                // A missing or wrongly typed profile falls back to a fresh ColourProfiles
                // instance.
                if (profile == null)
                    profile = new ColourProfiles();

                result = new FillDataSource(profile, colour);
            }

            return result;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            IFillDataSource ds = (IFillDataSource)value;

            // Binding.DoNothing leaves the profile source unchanged, so only the colour slot is
            // written back.
            return new object[]
            {
                Binding.DoNothing,
                Colour.Make(ds, true)
            };
        }
    }
}
