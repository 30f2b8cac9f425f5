using Velmelia.Interop.Persona.Data;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Media;
using Point = System.Drawing.Point;

namespace Velmelia.Interop.Persona.Data
{
   /// <summary>   Values that represent BrandKitSelectorAvailability.  </summary>
   public enum BrandKitSelectorAvailability
   {
      /// <summary>   An enum constant representing the busy option.  </summary>
      Busy = 0,
      /// <summary>   An enum constant representing the ready option.  </summary>
      Ready,
      /// <summary>   An enum constant representing the list is stale option.  </summary>
      ListIsStale,
      /// <summary>   An enum constant representing the unknowable option.  </summary>
      Unknowable,
      /// <summary>   An enum constant representing the incapable option.  </summary>
      Incapable,
      /// <summary>   An enum constant representing the incompatible option.  </summary>
      Incompatible,
   }
}
