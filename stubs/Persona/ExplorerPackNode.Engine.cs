// Stands in for the native engine: the half of a content pack's explorer node that reads the
// pack's uid from the engine's buffer and has the engine's pack manager ask whether to uninstall
// the pack. The engine is not here: the buffer holds no uid and no pack is installed, so there is
// nothing to ask about.
using System;

namespace Velmelia.Interop.Persona.Data
{
    public partial class ExplorerPackNode
    {
        /// <summary>
        /// The engine converts the pack's uid to a Guid; the stand-in's buffer holds none.
        /// </summary>
        public Guid GetPackUidAsGuid()
        {
            return Guid.Empty;
        }

        /// <summary>
        /// The engine asks the user whether to uninstall the pack and then calls back; with no
        /// pack installed nothing is asked, so the call back comes at once.
        /// </summary>
        public void PromptForUninstallation(PostUninstallationPromptDelegate postPrompt)
        {
            postPrompt?.Invoke();
        }
    }
}
