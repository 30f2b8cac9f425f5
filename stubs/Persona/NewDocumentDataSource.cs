// Stands in for the native engine: the data source of the new document dialog, of which the
// program calls only the engine's filling of the new-document settings with a product's defaults
// (its first document preset: page size, units, margins, facing pages). The engine and its
// presets are not here, so the settings keep the values they have.
using Velmelia.Interop.Persona.Settings;

namespace Velmelia.Interop.Persona.Data
{
    public class NewDocumentDataSource
    {
        /// <summary>
        /// The engine writes the publishing product's new-document defaults into the settings.
        /// </summary>
        public static void GetPublisherDefaults(IDocumentSettings documentSettings)
        {
        }
    }
}
