using System.Linq;
using System.Linq.Expressions;
using Velmelia.Interop.Persona.Settings;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Models
{
    /// <summary>
    /// Mirrors BookLayoutModel; the two classes differ only in the layout enum value they write and
    /// compare.
    /// </summary>
    public class BookletLayoutModel : global::Velmelia.Interop.Persona.Models.LayoutModel
    {
        
            /// <summary>
            /// Sets these settings on a set of print options.
            /// </summary>
            /// <param name="pOptions">The options to modify.</param>
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Do not alter the name of generated native methods")]
            public override unsafe void SetToPrintOptions(global::Renderer.PrintOptions * pOptions)
            {
                // The Book-named native setter is called on purpose: it takes the layout kind as
                // an argument, and passing Booklet here is what tells the two arrangements apart.
                NativeMethods.SetToPrintOptions_BookLayoutModel(pOptions, global::Renderer.LayoutModelEnum.Booklet);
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
                // Reads through the same native getter as Book and returns true only when it
                // reports Booklet; the options are never written.
                return NativeMethods.GetFromPrintOptions_BookLayoutModel(pOptions) == global::Renderer.LayoutModelEnum.Booklet;
            }

            /// <summary>
            /// Sets the print-sheet layout modelto this arrangement.
            /// </summary>
            /// <param name="printSettings">The print settings to use.</param>
            public override void SetToPrintSettings(PrintSettings printSettings)
            {
                // Replaces any earlier arrangement, including Book, since the settings hold one
                // layout model.
                printSettings.LayoutModel = LayoutModelEnum.Booklet;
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
                // True only for Booklet; a Book setting compares unequal and returns false.
                return printSettings.LayoutModel == LayoutModelEnum.Booklet;
            }
    }
}
