using System.Linq;
using System.Linq.Expressions;
using Velmelia.Interop.Persona.Settings;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Models
{
    /// <summary>
    /// Stateless arrangement: every method only writes or compares the Book value of the layout
    /// model enum, so one instance can be shared across print jobs.
    /// </summary>
    public class BookLayoutModel : global::Velmelia.Interop.Persona.Models.LayoutModel
    {
        
            /// <summary>
            /// Sets these settings on a set of print options.
            /// </summary>
            /// <param name="pOptions">The options to modify.</param>
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Do not alter the name of generated native methods")]
            public override unsafe void SetToPrintOptions(global::Renderer.PrintOptions * pOptions)
            {
                // The native setter takes the layout kind as an argument; Booklet calls the same
                // setter, so the value passed here is the only thing that selects Book.
                NativeMethods.SetToPrintOptions_BookLayoutModel(pOptions, global::Renderer.LayoutModelEnum.Book);
            }

            /// <summary>
            /// Gets settings from a set of print options.
            /// </summary>
            /// <remarks>
            /// This method does not set the settings from the print options, rather it checks if some print option
            /// settings match these settings.
            /// </remarks>
            /// <param name="pOptions">The options.</param>
            /// <returns>False if the print options are not the same as these setttings.</returns>
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Do not alter the name of generated native methods")]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            public override unsafe bool GetFromPrintOptions(global::Renderer.PrintOptions * pOptions)
            {
                // A read-only check: true only when the native options already hold Book, and the
                // options are never changed, so a Booklet setting gives false.
                return NativeMethods.GetFromPrintOptions_BookLayoutModel(pOptions) == global::Renderer.LayoutModelEnum.Book;
            }

            /// <summary>
            /// Sets the print-sheet layout modelto this arrangement.
            /// </summary>
            /// <param name="printSettings">The print settings to use.</param>
            public override void SetToPrintSettings(PrintSettings printSettings)
            {
                // Overwrites whatever arrangement was chosen before; the managed settings hold a
                // single layout model at a time.
                printSettings.LayoutModel = LayoutModelEnum.Book;
            }

            /// <summary>
            /// Gets the print layout model if the current print-sheet layout modeluses this arrangement.
            /// </summary>
            /// <param name="printSettings">The print settings to use.</param>
            /// <returns>
            /// true if the LayoutModel setting of printSettings is using this arrangement, or
            /// false if not.
            /// </returns>
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            public override bool GetFromPrintSettings(PrintSettings printSettings)
            {
                // Exact match only: a Booklet setting returns false even though both arrangements
                // share the native setter.
                return printSettings.LayoutModel == LayoutModelEnum.Book;
            }
    }
}
