using Velmelia.Interop.Persona.Data;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Media;
using Point = System.Drawing.Point;

namespace Velmelia.Interop.Persona.Data
{
   /// <summary>   Values that represent AstroStackColourMapType.  </summary>
   [SuppressMessage("ReSharper", "InconsistentNaming")]
   public enum AstroStackColourMapType
   {
      /// <summary>   An enum constant representing the none option.  </summary>
      None		 = 0,
      /// <summary>   An enum constant representing the red option.  </summary>
      Red        ,
      /// <summary>   An enum constant representing the green option.  </summary>
      Green      ,
      /// <summary>   An enum constant representing the blue option.  </summary>
      Blue       ,
      /// <summary>   An enum constant representing the luminance option.  </summary>
      Luminance  ,
   }
}
