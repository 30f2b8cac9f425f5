// Stands in for the native engine: the requests of the interop service that the engine answers
// (studio links, group transforms, the repeatable command, placing vector images, the assistant's
// export setup). It computes nothing: each answer is the default, and the files to place are
// kept. The licence checks stay in force: no other product is licensed, so no studio link is
// available. It takes what it is given as plain objects, so that it builds while the classes of
// the part still wait.
using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Services
{
    internal static class InteropEngine
    {
        private static readonly List<string> s_placedFiles = new List<string>();

        internal static bool StudioLinkAvailable(int product)
        {
            return false;
        }

        internal static bool CanGroupTransform(object document)
        {
            return false;
        }

        internal static string GetLastRepeatableCommandName(object view)
        {
            return null;
        }

        internal static void PlaceVectorImage(object view, string[] filePaths)
        {
            s_placedFiles.AddRange(filePaths);
        }

        internal static void SendAssistantExportSetup()
        {
        }
    }
}
