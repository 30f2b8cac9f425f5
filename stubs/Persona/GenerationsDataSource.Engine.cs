// Stands in for the native engine: the halves of the generations page's data source and of its
// images that connect the page to the engine's generations, hand an image back to the engine's
// queue and load or let go of an image's picture. The engine is not here: nothing has been
// generated, so there is nothing to follow, queue or load.

namespace Velmelia.Interop.Persona.Data.WelvilorAI
{
    public partial class GenerationsDataSource
    {
        public void Connect()
        {
        }

        public void Disconnect()
        {
        }

        public void Enqueue(GeneratedImage image)
        {
        }
    }

    public partial class GeneratedImage
    {
        public void Initialise()
        {
        }

        public void Uninitialise()
        {
        }
    }
}
