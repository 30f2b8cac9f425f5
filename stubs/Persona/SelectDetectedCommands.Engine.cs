// Stands in for the native engine: the lists of the object classes and regions that the engine's
// detection found in the current document, each a name and the index that the select command is
// given. The engine is not here: there is no document and nothing was detected.
using System;
using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Commands
{
    public partial class SelectDetectedClassCommand
    {
        /// <summary>
        /// The engine lists the detected object classes; none were detected here.
        /// </summary>
        public static List<Tuple<string, int>> GetDetectedClasses()
        {
            return new List<Tuple<string, int>>();
        }
    }

    public partial class SelectDetectedRegionCommand
    {
        /// <summary>
        /// The engine lists the detected regions; none were detected here.
        /// </summary>
        public static List<Tuple<string, int>> GetDetectedRegions()
        {
            return new List<Tuple<string, int>>();
        }
    }
}
