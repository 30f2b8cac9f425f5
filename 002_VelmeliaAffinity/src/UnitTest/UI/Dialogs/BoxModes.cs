using Velmelia.Interop.Persona.Colours;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona;
using System;
using System.Collections.Generic;
using Velmelia.Interop.Persona.Controls;

#if UNITTEST
namespace Velmelia.Affinity.UnitTest.UI.Dialogs
#else
namespace Velmelia.Affinity.UI.Dialogs
#endif
{
   public class BoxModes
   {
      public List<Tuple<Box, String>> Items
      {
         get
         {
            return _items;
         }
      }

      private List<Tuple<Box, String>> _items = new List<Tuple<Box, String>>();

      public BoxModes()
      {
         _items.Add(new Tuple<Box, String>(Box.RGB, Resources.StringTable.ColourChooserRGBLabel));
         _items.Add(new Tuple<Box, String>(Box.HSL, Resources.StringTable.ColourChooserHSLLabel));
         _items.Add(new Tuple<Box, String>(Box.CMYK, Resources.StringTable.ColourChooserCMYKLabel));
         _items.Add(new Tuple<Box, String>(Box.HSLColourWheel, Resources.StringTable.ColourChooserHSLColourWheelLabel));
         _items.Add(new Tuple<Box, String>(Box.Hue, Resources.StringTable.ColourChooserHueLabel));
         _items.Add(new Tuple<Box, String>(Box.Saturation, Resources.StringTable.ColourChooserSaturationLabel));
         _items.Add(new Tuple<Box, String>(Box.Lightness, Resources.StringTable.ColourChooserLightnessLabel));
      }
   }
}
