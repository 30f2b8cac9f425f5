// Stands in for the native engine: the engine's DWG loader, registered with its document loader.
namespace Velmelia.Interop.Persona
{
    public static class DwgImport
    {
        private static bool s_loadProcRegistered;

        /// <summary>
        /// Registers the DWG load procedure with the document loader.
        /// </summary>
        public static void RegisterLoadProc()
        {
            s_loadProcRegistered = true;
        }

        public static bool IsLoadProcRegistered => s_loadProcRegistered;
    }
}
