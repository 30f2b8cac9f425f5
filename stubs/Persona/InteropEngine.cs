// Stands in for the native engine: the requests of the interop service that the engine answers
// (studio links, group transforms, the repeatable command, placing vector images, the assistant's
// export setup). It computes nothing: each answer is the default, and the files to place reach
// no document. The licence checks stay in force: no other product is licensed, so no studio link
// is available.
namespace Velmelia.Interop.Persona.Services
{
    internal static class InteropEngine
    {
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
        }

        internal static void SendAssistantExportSetup()
        {
        }
    }
}
