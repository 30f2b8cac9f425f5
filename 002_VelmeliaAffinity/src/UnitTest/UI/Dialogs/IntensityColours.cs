using System.Collections.Generic;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Colours;

#if UNITTEST
namespace Velmelia.Affinity.UnitTest.UI.Dialogs
#else
namespace Velmelia.Affinity.UI.Dialogs
#endif
{
   // The namespace Velmelia.Affinity.UI.Colour hides the colour type here.
   using Colour = Velmelia.Interop.Persona.Colours.Colour;

   public class IntensityColour
   {
      public Colour Colour { get; set; }
      public IFillDataSource Fill { get; set; }
      public string Text { get; set; }
   }

   public class IntensityColours
   {
      private List<IntensityColour> _list;

      public IntensityColours(List<IntensityColour> list)
      {
         _list = list;
      }

      public IntensityColour M2 => _list[0];
      public IntensityColour M1 => _list[1];
      public IntensityColour Z => _list[2];
      public IntensityColour P1 => _list[3];
      public IntensityColour P2 => _list[4];
   }
}
