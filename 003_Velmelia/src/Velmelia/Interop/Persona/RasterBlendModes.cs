using System;
using System.Collections.Generic;
using System.Linq;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// The raster blend modes that a layer can take, in the order of their numbers.
    /// </summary>
    public static class RasterBlendModes
    {
        /// <summary>
        /// Every real mode from Normal to ContrastInvert; Separator and Unset are not modes of
        /// their own and are left out.
        /// </summary>
        public static IEnumerable<RasterBlendMode> All
        {
            get
            {
                return Enum.GetValues(typeof(RasterBlendMode)).Cast<RasterBlendMode>()
                    .Where(mode => mode != RasterBlendMode.Separator && mode != RasterBlendMode.Unset);
            }
        }
    }
}
