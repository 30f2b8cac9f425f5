// Stands in for the native engine: the engine's DWG loader, registered with its document loader.
namespace Velmelia.Interop.Persona
{
    public static class DwgImport
    {
        /// <summary>
        /// Registers the DWG load procedure with the document loader; the stand-in has no document
        /// loader to register it with.
        /// </summary>
        public static void RegisterLoadProc()
        {
        }
    }
}
