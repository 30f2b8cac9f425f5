// Stands in for the native engine: the engine functions that the caption and studio-sync dialogs and
// the histogram reach without an object of their own. The engine is not here: with no document
// there is no caption to add or edit, no sync to cancel and no channel mask to compute.

namespace Velmelia.Interop.Persona.Data
{
    internal static class CaptionControllerModule
    {
        internal static bool CanAddCaption(bool A_0)
        {
            return false;
        }

        internal static bool CanEditCaption()
        {
            return false;
        }
    }

    internal static unsafe class SyncStudiosControllerModule
    {
        internal static void Cancel(void* controller)
        {
        }
    }
}

namespace Velmelia.Interop.Persona.Implementation
{
    internal static class Document
    {
        /// <summary>
        /// The engine gives the channels that the histogram shows for the channel index in the
        /// pixel format; the stand-in has no format tables and gives no channel.
        /// </summary>
        internal static int GetHistogramChannelMask(int channelIndex, global::Raster.Format format)
        {
            return 0;
        }
    }
}
