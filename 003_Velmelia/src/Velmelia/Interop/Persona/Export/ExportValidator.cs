/*
 * Decides whether exporting a model in a given format should raise warnings. HasWarnings
 * dispatches on the format to one private check per format. As written, SVG and EPS always report
 * warnings and WMF never does, whatever the model holds.
 */
namespace Velmelia.Interop.Persona.Export
{
    public static class ExportValidator
    {
        /// <summary>
        /// The bool return is marshalled as a single byte, so unmanaged callers read it as one-byte
        /// true or false.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public static bool HasWarnings(global::Velmelia.Interop.Persona.Models.ExportModel model, ExportFormat format)
        {
            bool result;
            // Each supported format has its own check; the model is passed through unchanged.
            switch (format)
            {
                case ExportFormat.SVG:
                    result = ExportValidator.HasSvgWarnings(model);
                    break;
                case ExportFormat.WMF:
                    result = ExportValidator.HasWmfWarnings(model);
                    break;
                case ExportFormat.EPS:
                    result = ExportValidator.HasEpsWarnings(model);
                    break;
                // Any format without a dedicated check, including unnamed enum values, is treated
                // as having no warnings.
                default:
                    result = false;
                    break;
            }
            return result;
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        private static bool HasEpsWarnings(global::Velmelia.Interop.Persona.Models.ExportModel model)
        {
            return true;
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        private static bool HasSvgWarnings(global::Velmelia.Interop.Persona.Models.ExportModel model)
        {
            return true;
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        private static bool HasWmfWarnings(global::Velmelia.Interop.Persona.Models.ExportModel model)
        {
            return false;
        }
    }
}
