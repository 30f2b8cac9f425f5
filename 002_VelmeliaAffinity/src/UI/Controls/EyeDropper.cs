/*
 * Builds two small lists that pair an enum value with a label from the string resources: one of
 * ColourSpace values and one of Box values. Each list is filled once, in a set order, by its
 * class's constructor.
 */
using System;
using System.Collections.Generic;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Controls
{
    public class ColourSpaces
    {
        /// <summary>
        /// List of colour spaces
        /// </summary>
        public List<Tuple<ColourSpace, string>> Items
        {
            // Returns the same list instance on every call, so entries a caller adds or removes
            // stay on this object.
            get { return _items; }
        }
        private List<Tuple<ColourSpace, string>> _items = new List<Tuple<ColourSpace, string>>();

        #region Constructors
        public ColourSpaces()
        {
            // Entries keep insertion order, so RGB is Items[0] and Greyscale is Items[5]. Each
            // label is read from the resource table when the object is constructed.
            _items.Add(new Tuple<ColourSpace, string>(ColourSpace.RGB, Resources.StringTable.ColourSpaceRGBLabel));
            _items.Add(new Tuple<ColourSpace, string>(ColourSpace.RGBHex, Resources.StringTable.ColourSpaceRGBHEXLabel));
            _items.Add(new Tuple<ColourSpace, string>(ColourSpace.HSL, Resources.StringTable.ColourSpaceHSLLabel));
            _items.Add(new Tuple<ColourSpace, string>(ColourSpace.CMYK, Resources.StringTable.ColourSpaceCMYKLabel));
            _items.Add(new Tuple<ColourSpace, string>(ColourSpace.LAB, Resources.StringTable.ColourSpaceLABLabel));
            _items.Add(new Tuple<ColourSpace, string>(ColourSpace.Greyscale, Resources.StringTable.ColourSpaceGreyscaleLabel));
        }
        #endregion
    }

    public class BoxModes
    {
        /// <summary>
        /// List of box modes
        /// </summary>
        public List<Tuple<Box, string>> Items
        {
            get { return _items; }
        }
        private List<Tuple<Box, string>> _items = new List<Tuple<Box, string>>();

        #region Constructors

        public BoxModes()
        {
            // Fills three entries: Hue at index 0, Saturation at 1 and Lightness at 2.
            _items.Add(new Tuple<Box, string>(Box.Hue, Resources.StringTable.ColourEditorHueLabel));
            _items.Add(new Tuple<Box, string>(Box.Saturation, Resources.StringTable.ColourEditorSaturationLabel));
            _items.Add(new Tuple<Box, string>(Box.Lightness, Resources.StringTable.ColourEditorLightnessLabel));
        }

        #endregion
    }
}
