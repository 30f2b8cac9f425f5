// Stands in for the native engine: the half of the generative help page's data source that
// connects to the engine's help chat, sends it the question and starts the chat over. The engine
// is not here: there is no chat, so nothing is sent and no answer comes back.

namespace Velmelia.Interop.Persona.Data
{
    public partial class GenAIHelpDataSource
    {
        public void Initialise()
        {
        }

        public void Send()
        {
        }

        public void ResetChat()
        {
        }

        public void RestartChat()
        {
        }
    }
}
