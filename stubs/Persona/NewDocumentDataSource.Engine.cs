// Stands in for the native engine: the halves of the new document's data source that reach the
// engine: the filling of the new-document settings with a product's defaults (its first document
// preset: page size, units, margins, facing pages), the engine's document presets and colour
// profiles, and the making of the document. The engine and its presets are not here, so the
// settings keep the values they have, there are no presets or profiles, and no document is made.
using System.Collections;
using System.Collections.Generic;
using Velmelia.Interop.Persona.Settings;

namespace Velmelia.Interop.Persona.Data
{
    public partial class NewDocumentDataSource
    {
        /// <summary>
        /// The engine writes the publishing product's new-document defaults into the settings.
        /// </summary>
        public static void GetPublisherDefaults(IDocumentSettings documentSettings)
        {
        }

        /// <summary>
        /// The engine lists its document presets and colour profiles; the stand-in has none.
        /// </summary>
        private void ReadPresets(out IList presets, out IList profiles)
        {
            presets = new List<DocumentPreset>();
            profiles = new List<string>();
        }

        /// <summary>
        /// The engine's converter of the new document's units over the model's; the stand-in has
        /// no units of its own, so the model's stands.
        /// </summary>
        public unsafe bqi* GetConverter(bqi* modelConverter)
        {
            return modelConverter;
        }

        /// <summary>
        /// The engine makes a document of the size, resolution and margins given (in pixels) with
        /// the options of the data source, and shows it; the stand-in makes none.
        /// </summary>
        private void CreateDocument(double width, double height, double dpi, double leftMargin, double topMargin, double rightMargin, double bottomMargin)
        {
        }
    }
}
