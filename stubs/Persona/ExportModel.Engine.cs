// Stands in for the native engine: the half of the export dialog's model that renders the export
// preview, keeps the chosen options as the defaults of the format and stops a running export.
// The engine is not here: no preview is rendered and nothing is being exported.
using System.Windows;

namespace Velmelia.Interop.Persona.Models
{
    public partial class ExportModel
    {
        /// <summary>
        /// The engine renders the preview again from the options.
        /// </summary>
        private void RegeneratePreview()
        {
        }

        /// <summary>
        /// The engine keeps the options as the defaults of the format.
        /// </summary>
        public void SaveFileOptions()
        {
        }

        /// <summary>
        /// The engine renders the preview for a view of the given size at the given scale.
        /// </summary>
        public void SetViewport(Size size, double scale)
        {
        }

        /// <summary>
        /// The engine stops the export that is running.
        /// </summary>
        public void StopExport()
        {
        }
    }
}
